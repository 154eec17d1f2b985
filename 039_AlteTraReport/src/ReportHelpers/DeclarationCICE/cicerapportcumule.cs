/*
 * Builds the cumulated CICE report: the main report lists the selected establishments and a
 * subreport, filled on demand, lists the employee periods of each one. The constructor filters
 * establishments by the code range, registers them as the main data source and sets the shared
 * header parameters. When the viewer processes a subreport, the handler reads its
 * CodeEtablissement parameter, looks the establishment up in the filtered list and supplies the
 * matching periods. The report, selection parameters and mode are kept in fields for that later
 * call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using InfosLogicielPaie = AlteTra.Model.Main.PaieOutils.InfosLogicielPaie;

namespace AlteTra.Report.ReportHelpers.DeclarationCICE
{
    public static class CICERapportCumuleHelper
    {
        public static CICERapportCumule SetLocalReport(
            LocalReport localReport, bool dejaBloque, string titre,
            RapportCICE rapport, Guid idCice, IPaieMainManager mainManager, ICICEParametresEdition parametres, bool realiseUniquement,
            InfosLogicielPaie infosLogicielPaie)
        {

            return new CICERapportCumule(localReport, dejaBloque, titre, rapport, mainManager, parametres, realiseUniquement, infosLogicielPaie);
        }
    }

    /// <summary>
    /// Edition du rapport CICE "Rapport cumulé"
    /// </summary>
    public class CICERapportCumule : EditionInReportViewer
    {
        private readonly List<RapportCICEEtablissement> _listeEtablissement = null;
        private readonly RapportCICE _rapport;
        private readonly ICICEParametresEdition _parametres;
        private readonly bool _realiseUniquement;

        internal CICERapportCumule(
            LocalReport localReport, bool dejaBloque, string titreRapport,
            RapportCICE rapport, IPaieMainManager mainManager, ICICEParametresEdition parametres, bool realiseUniquement,
            InfosLogicielPaie infosLogicielPaie)
            : base(localReport, ListeRapports.CICE_RapportCumule_Fichier, infosLogicielPaie, dejaBloque)
        {
            _rapport = rapport;
            _parametres = parametres;
            _realiseUniquement = realiseUniquement;
            
            // Must run before SetParameters: it sets rapport.RealiseUniquement, which
            // SetParameters then prints as the RealiseUniquement parameter.
            _listeEtablissement = CICEParametresEditionHelper.FillDataSourceEtablissement(_rapport, _parametres, _realiseUniquement);

            // The name must match the dataset declared in the main report definition for the rows
            // to bind.
            Report.DataSources.Add(new ReportDataSource("AlteTra_Model_DeclarationCICE_RapportCICEEtablissement", _listeEtablissement));
                                    
            CICEParametresEditionHelper.SetParameters(titreRapport, this, _rapport, mainManager, _parametres, infosLogicielPaie);
        }

        /// <summary>
        /// Linear search in the filtered list; returns null when the code is absent, including
        /// establishments excluded by the code range.
        /// </summary>
        private RapportCICEEtablissement GetEtablissement(string code)
        {
            RapportCICEEtablissement etablissement = null;

            foreach (RapportCICEEtablissement item in _listeEtablissement)
            {
                if (item.Code == code)
                {
                    etablissement = item;
                    break;
                }
            }

            return etablissement;
        }

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();

            // Loaded and subscribed here so the subreport definition and its data handler are in
            // place before the viewer renders.
            Report.LoadSubreportDefinition(ListeRapports.CICE_RapportCumuleLignes_NomRapport, ListeRapports.GetReportDefinition(ListeRapports.CICE_RapportCumuleLignes_Fichier));

            Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
        }

        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Par segurite la liste suivante doit etre contruite au moment du processing.
            // En effet, celui-ci peut etre declenche meme si une exception a la fin de l'execution du report 
            // a ete detectee.
            RapportCICEEtablissement etablissement = null;

            foreach (ReportParameterInfo param in e.Parameters)
            {
                // Only the first value of the parameter is used. When the parameter is missing or
                // its code is not in the list, etablissement stays null and FillDataSourcePeriodes
                // then takes employees of every establishment.
                if (param.Name == "CodeEtablissement")
                {
                    etablissement = GetEtablissement(param.Values[0]);
                }
            }            

            foreach (string datasource in e.DataSourceNames)
            {
                // Other data source names requested by the subreport are left unfilled.
                if (datasource == "AlteTra_Model_DeclarationCICE_RapportCICEPeriode")
                {
                    AddDataSource(e, datasource, CICEParametresEditionHelper.FillDataSourcePeriodes(_rapport, etablissement, _parametres, _realiseUniquement));
                }
            }
        }
    }
}
