/*
 * Prepares the pénibilité sheet for one departed salarie. A single FichePenibilite, built from the
 * salarie and the hashtable of DADSU values, becomes the report's only data row.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    /// <summary>
    /// Edition de la fiche Pénibilité des salariés sortis.
    /// </summary>
    internal class EditionSalarieFichePenibilite : Edition
    {
        /// <summary>
        /// Constructeur de la classe EditionSalarieFichePenibilite.
        /// </summary>
        internal EditionSalarieFichePenibilite(ISalarie salarieSorti, UbiHashtable variableDADSUPenibilites) : base(ListeRapports.FichePenibiliteNomRapport, "ESP")
        {
            // A null salarie returns before _mainManager or any data source is set, which leaves
            // the report with no data.
            if (salarieSorti == null) return;
            _mainManager = salarieSorti.MainManager;
            var fiche = new FichePenibilite(salarieSorti, variableDADSUPenibilites);
            var liste = new List<FichePenibilite> {fiche};
            var ds = new ReportDataSource(ListeRapports.FichePenibilite_DS, liste);
            Report.DataSources.Add(ds);
        }
    }
}
