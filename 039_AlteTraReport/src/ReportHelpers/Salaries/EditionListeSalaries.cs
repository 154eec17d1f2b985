/*
 * Builds the data for the salarie list report. The constructor asks the salaries manager for the
 * TousLesSalaries selection with no dates. Each salarie fills a fresh IListeSalaries object
 * created through the model, and that object is wrapped in a ListeSalariesBindingDto. The whole
 * list is attached to the report as a single data source, so the report is ready once the object
 * is constructed.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    /// <summary>
    /// La classe EditionListeSalaries.
    /// </summary>
    internal class EditionListeSalaries : Edition
    {
        #region membres
        
        /// <summary>
        /// The list salaries edition.
        /// </summary>
        private readonly List<ListeSalariesBindingDto> _listSalariesEdition;
        #endregion

        #region constructeurs

        /// <summary>
        /// Contructeur de la classe EditionListeSalaries.
        /// </summary>
        /// <param name="mainManager">The main manager.</param>
        internal EditionListeSalaries(IPaieMainManager mainManager):base(ListeRapports.EditionSalarieNomRapport, "ESP")
        {
            _mainManager = mainManager;

            // on prépare la  liste<ListeSalariesBindingDto>
            _listSalariesEdition = new List<ListeSalariesBindingDto>();
            // No dates are passed here, so the selection depends only on TousLesSalaries.
            var listeSalaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.TousLesSalaries, null, null);
           
            foreach (var salar in listeSalaries)
            {
                // The object returned by CreateObject is cast to IListeSalaries, so a model that
                // returned any other type would throw InvalidCastException here.
                var edition = (IListeSalaries)PaieModel.Instance.SalariesEditionsModel.ListeSalariesModel.CreateObject(this);
                // The salarie fills the edition before it is wrapped, so the binding object is
                // built from filled values.
                salar.InitialiseEdition(edition);
                var sal = new ListeSalariesBindingDto(edition);
                _listSalariesEdition.Add(sal);
            }
            // The data source name has to match the dataset name declared in the report
            // definition.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionSalarie_DS, _listSalariesEdition));
        }
        #endregion
    }
}
