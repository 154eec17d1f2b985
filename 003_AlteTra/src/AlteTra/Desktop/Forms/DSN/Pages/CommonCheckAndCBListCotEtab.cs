/*
 * Reloads the data shown in DSN pick-lists and filters it by the kind of row being listed. The
 * binding source's DataSourceType chooses one of three branches: establishments, external funds,
 * or establishment contracts with their DSN references. Each branch narrows the rows using the
 * caller's filter delegate, the confidentiality settings, the `Filter` values and data from the
 * payroll manager. `LoadDropDownList` sets the row type and the grid columns, and that row type
 * later decides which branch `ReloadDataSource` takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.Collections;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    class CommonCheckAndCBListCotEtab : CommonCheckAndCBList
    {
        /// <summary>
        /// Organisation types allowed in the external-fund list; the fund branch keeps only funds
        /// whose `TypeOrganisme` is in this array.
        /// </summary>
        public TypeOrganismeEnum[] TypesOrganismeAutorises { get; set; }

        /// <summary>
        /// Returns the caller's data source unchanged when one is given, null when there is no
        /// binding source, and otherwise the binding source itself after its `DataSource` has been
        /// replaced by the filtered rows.
        /// </summary>
        public override object ReloadDataSource(object dataSourceExterne, Valdera.Winforms.Binding.UbiBindingSource listeBindingSource, PaieCBListe.FiltreDataSource filtreDataSourceMethod,
            TypeDeclarationConfidentialite confidentialite)
        {
            if (dataSourceExterne != null)
            { // Return the datsource that has been computed by the caller
                return dataSourceExterne;
            }

            if (listeBindingSource == null)
            {
                return null;
            }

            // `SelectAll` runs before any filtering, so the delegate and the type branches below
            // all work on its result.
            listeBindingSource.SelectAll();

            if (filtreDataSourceMethod != null)
            {
                // The delegate receives the current `DataSource` object itself, so any filtering
                // it does happens in place before the type checks.
                filtreDataSourceMethod(listeBindingSource.DataSource);
            }

            if (listeBindingSource.DataSourceType == typeof(EtablissementBindingObject))
            {
                // This cast requires the data source to be a `List<EtablissementBindingObject>`
                // whenever the declared row type is `EtablissementBindingObject`.
                List<EtablissementBindingObject> dataSource = (List<EtablissementBindingObject>)listeBindingSource.DataSource;

                if (confidentialite != null && confidentialite.FiltreEtablissementsActive)
                {
                    // This step runs only when establishment filtering is switched on; rows whose
                    // code the confidentiality settings reject are removed.
                    dataSource = dataSource.Where(x => confidentialite.EstEtablissementAutorise(x.Code)).ToList();
                }

                // Keeps establishments whose "XDSN_TypeDSNMensuelle" rubric value is not
                // "NePasDeclarer". When the rubric is missing, the `?.` gives null, which differs
                // from "NePasDeclarer", so that establishment stays in the list.
                if (MainManager is IPaieMainManager)
                {
                    // On filtre sur les type de DSN pour afficher l'établissement
                    dataSource = dataSource.Where(x => (((IObjetPaieDADSURubrique)(PaieQueriesHelper.GetEtablissementDADSURubrique("XDSN_TypeDSNMensuelle", x.DadsuEtablissement, (IPaieMainManager)MainManager, false)))?.Valeur) != "NePasDeclarer").ToList();
                }

                listeBindingSource.DataSource = dataSource.ToList();
            }
            else if (listeBindingSource.DataSourceType == typeof(CaisseExterneBindingObject))
            {
                if (MainManager is IPaieMainManager)
                {
                    List<CaisseExterneBindingObject> dataSource = (List<CaisseExterneBindingObject>)listeBindingSource.DataSource;

                    // A single Guid in `Filter` is treated as an establishment id. The funds are
                    // reduced to those linked to that establishment through an establishment
                    // contract. Any other shape of `Filter` leaves every fund in place for the
                    // type check below.
                    if (this.Filter != null && this.Filter.Count() == 1 && Filter[0] is Guid)
                    {
                        var caisseExternes = ((IPaieMainManager)MainManager).LienPaieExterneManager.
                            GetAllEtablissementContratExternes().
                            Where(ec => ec.IdEtablissement == (Guid)this.Filter[0]).Select(ec => ec.IdCaisseExterne);

                        dataSource = dataSource.Where(x => caisseExternes.Contains(x.InstanceId)).ToList();
                    }

                    // The organisation-type filter runs whether or not the establishment filter
                    // ran.
                    listeBindingSource.DataSource = dataSource.Where(x => TypesOrganismeAutorises.Contains(x.TypeOrganisme)).ToList();
                }
            }
            else if (listeBindingSource.DataSourceType == typeof(EtablissementContratExterneBindingObject))
            {
                if (MainManager is IPaieMainManager)
                {
                    // Only contracts that are neither flagged "do not declare in DSN" nor
                    // deactivated are candidates.
                    IEnumerable<IEtablissementContratExterne> etablissementContratExternes = ((IPaieMainManager)MainManager).LienPaieExterneManager.
                        GetAllEtablissementContratExternes().Where(x => !x.NePasDeclarerDSN && !x.Desactive);

                    if (this.Filter != null)
                    {
                        // With one Guid, the contracts are narrowed to that fund. With two Guids,
                        // they are narrowed to that fund and that establishment, in that order.
                        // Any other count leaves them un-narrowed.
                        switch (Filter.Count())
                        {
                            case 1:
                                {
                                    if (Filter[0] is Guid)
                                    {
                                        etablissementContratExternes = etablissementContratExternes.Where(x => x.IdCaisseExterne == (Guid)this.Filter[0]);
                                    }
                                    break;
                                }

                            case 2:
                                {
                                    if (Filter[0] is Guid && Filter[1] is Guid)
                                    {
                                        etablissementContratExternes = etablissementContratExternes.Where(x => x.IdCaisseExterne == (Guid)this.Filter[0] &&
                                                                                                           x.IdEtablissement == (Guid)this.Filter[1]);
                                    }
                                    break;
                                }
                        }

                        // On supprime les établissement pour lesquels il n'y a pas eu de valeur
                        var emmeContatExtEvenements = ((IPaieMainManager)MainManager).LienPaieExterneManager.GetAllContratExterneEvenements();
                        var contratExterneValeurs = ((IPaieMainManager)MainManager).LienPaieExterneManager.GetAllContratExterneValeurs();

                        IEnumerable<EtablissementContratValeur> etablissementContratValeurBindingObjects = null;
                        // `Filter[0]` is read as the fund id whatever the count matched above. The
                        // fund's organisation type then chooses which of the two joins builds the
                        // rows.
                        ICaisseExterne caisseExt = ((IPaieMainManager)MainManager).LienPaieExterneManager.GetCaisseExterneByPK((Guid)this.Filter[0]);
                        // For CRC, APMNAG and Mutuelle funds, each remaining contract yields rows
                        // even without recorded values. The left join gives one row per matching
                        // value, or a single row when none matches, and every row has empty
                        // `IDContrat` and `Reference`.
                        if (caisseExt.TypeOrganisme == TypeOrganismeEnum.CRC || caisseExt.TypeOrganisme == TypeOrganismeEnum.APMNAG || caisseExt.TypeOrganisme == TypeOrganismeEnum.Mutuelle)
                        {
                            #region etablissementContratValeurBindingObjects
                            // Pairs each contract value with its event, so the contract of each
                            // value can be matched below.
                            var jointure = from cv in contratExterneValeurs
                                           join ce in emmeContatExtEvenements
                                           on cv.IdContratExterneEvenement equals ce.InstanceId
                                           select new { cv, ce };

                            etablissementContratValeurBindingObjects = from ece in etablissementContratExternes
                                                                       join lien1 in jointure
                                                                       on ece equals lien1.ce.ContratExterne into right
                                                                       from r in right.DefaultIfEmpty()
                                                                       select new EtablissementContratValeur
                                                                       {
                                                                           InstanceId = ece.InstanceId,
                                                                           IDContrat = string.Empty,
                                                                           Reference = string.Empty
                                                                       };
                            #endregion
                        }
                        else
                        {
                            // For other fund types, the inner joins keep only contracts that have
                            // at least one value. A contract with two values produces two rows.
                            // `Reference` takes the DSN reference, or the plain contract reference
                            // when the DSN reference is null.
                            etablissementContratValeurBindingObjects = from cv in contratExterneValeurs
                                                                       join ce in emmeContatExtEvenements on cv.IdContratExterneEvenement equals ce.InstanceId
                                                                       join ec in etablissementContratExternes on ce.IdContratExterne equals ec.InstanceId
                                                                       select new EtablissementContratValeur
                                                                       {
                                                                           InstanceId = ec.InstanceId,
                                                                           IDContrat = cv.ReferenceContratDSN,
                                                                           Reference = cv.ReferenceContratDSN != null ? cv.ReferenceContratDSN : cv.ReferenceContrat
                                                                       };
                        }

                        // The queries above are deferred, so they run here. When `Filter` is null
                        // this assignment is skipped and the data source keeps the rows loaded
                        // earlier.
                        listeBindingSource.DataSource = etablissementContratValeurBindingObjects.ToList();
                    }
                }
            }

            return listeBindingSource;
        }

        /// <summary>
        /// The base loader runs first. The class then picks the row type that `ReloadDataSource`
        /// later switches on. Columns are added only when the grid has none, so repeated loads do
        /// not duplicate them.
        /// </summary>
        public override void LoadDropDownList(ref Valdera.Winforms.Binding.UbiBindingSource listeBindingSource, GridEXDropDown dropDownList, PaieCBListe.ClasseType classe, object dataSourceExterne)
        {

            base.LoadDropDownList(ref listeBindingSource, dropDownList, classe, dataSourceExterne);

            switch (classe)
            {
                case PaieCBListe.ClasseType.CaisseExterne:
                    {
                        // The fund case assigns the row type to `DataSource`, while the contract
                        // case below assigns it to `DataSourceType`.
                        listeBindingSource.DataSource = typeof(CaisseExterneBindingObject);

                        if (dropDownList.Columns.Count == 0)
                        {
                            dropDownList.Columns.Add("Code").Width = 200;

                            GridEXColumn c2 = dropDownList.Columns.Add("RaisonSociale");
                            c2.Width = 300;
                            c2.Caption = "Raison sociale";
                        }

                        break;
                    }

                case PaieCBListe.ClasseType.ContratExterneValeurs:
                    {
                        listeBindingSource.DataSourceType = typeof(EtablissementContratExterneBindingObject);

                        if (dropDownList.Columns.Count == 0)
                        {
                            GridEXColumn c = dropDownList.Columns.Add("Reference");
                            c.Width = 200;
                            c.Caption = "Reference DSN";
                        }

                        break;
                    }
            }
        }
    }
}
