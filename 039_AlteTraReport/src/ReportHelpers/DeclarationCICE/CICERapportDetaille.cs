/*
 * Builds a detailed CICE report in a ReportViewer local report, one section per establishment with
 * its detail lines and totals in a subreport. The constructor fills the establishment data source
 * and sets the report parameters. The detail subreport is then loaded, and its processing handler
 * supplies the rows for each establishment. That handler keeps state between calls: a request for
 * detail lines stores the establishment's totals in a field, and a later totals request returns
 * those stored totals. The static helper only constructs the report.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationASSEDIC;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
    public class CICERapportDetaille : EditionInReportViewer
    {
        private readonly List<RapportCICEEtablissement> _listeEtablissement;
        /// <summary>
        /// Not readonly because each detail-lines request overwrites it through the out parameter.
        /// It stays null until the first such request.
        /// </summary>
        private List<EditionDetailleeTotauxEtablissement> _totauxEtablissement;
        private readonly RapportCICE _rapport;
        private readonly ICICEParametresEdition _parametres;
        private readonly bool _realiseUniquement;

        #region Constructeurs

        internal CICERapportDetaille(LocalReport localReport, bool dejaBloque, string titreRapport, RapportCICE rapport, Guid idCICE,
            IPaieMainManager mainManager, ICICEParametresEdition parametres, bool realiseUniquement, InfosLogicielPaie infosLogicielPaie) : base(localReport, ListeRapports.CICE_RapportDetaille_Fichier, infosLogicielPaie, dejaBloque)
        {
            _rapport = rapport;
            _parametres = parametres;
            _realiseUniquement = realiseUniquement;

            // The same list is both the main data source and the lookup table that subreport
            // requests resolve establishment codes against.
            _listeEtablissement = CICEParametresEditionHelper.FillDataSourceEtablissement(_rapport, _parametres, _realiseUniquement);

            Report.DataSources.Add(new ReportDataSource("AlteTra_Model_DeclarationCICE_RapportCICEEtablissement", _listeEtablissement));

            CICEParametresEditionHelper.SetParameters(titreRapport, this, _rapport, mainManager, _parametres, infosLogicielPaie);
        }


        #endregion

        #region Méthodes

        /// <summary>
        /// Linear search that returns the first establishment whose Code matches exactly, or null
        /// when none does. A null result is passed on unchanged to FillDataSourceLignes.
        /// </summary>
        private RapportCICEEtablissement GetEtablissement(string code)
        {
            RapportCICEEtablissement etablissement = null;
            foreach (RapportCICEEtablissement etab in _listeEtablissement)
            {
                if (etab.Code == code)
                {
                    etablissement = etab;
                    break;
                }
            }
            return etablissement;
        }

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.CICE_RapportDetailleLignes_NomRapport, ListeRapports.GetReportDefinition(ListeRapports.CICE_RapportDetailleLignes_Fichier));
            Report.SubreportProcessing += new SubreportProcessingEventHandler(this.SubReportProcessing);
        }

        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            RapportCICEEtablissement etablissement = null;
            bool totalEtablissement = false;

            // Only the first value of each parameter is read, and other parameter names are
            // ignored. If CodeEtablissement is absent, etablissement stays null.
            foreach (ReportParameterInfo reportParameterInfo in e.Parameters)
            {
                if (reportParameterInfo.Name == "CodeEtablissement")
                {
                    etablissement = GetEtablissement(reportParameterInfo.Values[0]);
                }
                else if (reportParameterInfo.Name == "TotalEtablissement")
                {
                    // Convert.ToBoolean on a string accepts "True" or "False" in any case and
                    // throws FormatException on other text.
                    totalEtablissement = Convert.ToBoolean(reportParameterInfo.Values[0]);
                }
            }

            foreach (string dataSourceName in e.DataSourceNames)
            {
                // Any other data source name requested by the subreport gets nothing added here.
                if(dataSourceName == "AlteTra_Model_DeclarationCICE_RapportCICELigne")
                {
                    if (totalEtablissement)
                    {
                        // Returns the totals from the most recent detail-lines request, whichever
                        // establishment it was for. For example, lines for establishment A
                        // followed by a totals request yields A's totals.
                        AddDataSource(e, dataSourceName, _totauxEtablissement);
                    }
                    else
                    {
                        // The out argument replaces _totauxEtablissement, so these totals serve
                        // the next totals request.
                        AddDataSource(e, dataSourceName, CICEParametresEditionHelper.FillDataSourceLignes(_rapport, _parametres, _realiseUniquement, etablissement, out _totauxEtablissement));
                    }
                }
            }
        }

        #endregion
    }

    public class CICERapportDetailleHelper
    {
        #region méthodes statiques

        /// <summary>
        /// Returns a fully prepared instance, since the constructor already adds the data source
        /// and sets the parameters.
        /// </summary>
        public static CICERapportDetaille SetLocalReport(LocalReport localReport, bool dejaBloque, string titre, RapportCICE rapport, Guid idCICE, IPaieMainManager mainManager, ICICEParametresEdition parametres, bool realiseUniquement, InfosLogicielPaie infosLogicielPaie)
        {
            return new CICERapportDetaille(localReport, dejaBloque, titre, rapport, idCICE, mainManager, parametres, realiseUniquement, infosLogicielPaie);
        }

        #endregion
    }
}
