/*
 * Prepares the DADS-U preparation report. The constructor fills the report parameters from the
 * company, the payroll-offset setting and the active employee filter. It then has the state object
 * fill the header list, binds it as the main data source and, when there is at least one header,
 * also binds the first header's totalisation. Each of the four subreports finds its header by the
 * GUID in its first parameter and receives the matching list from that header: rates,
 * administrative data, or one of two amount lists.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Microsoft.Reporting.WinForms;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    class EditionPrepaDADSU : Edition
    {
        /// <summary>
        /// Headers filled by InitialiseEdition. They act as the main data source and as the lookup
        /// list for FindEntete.
        /// </summary>
        private readonly List<IEtatPrepaDADSUEntete> _listePrepaDADSUEntete;

        /// <summary>
        /// A parameter is set only if the report definition declares it. enTeteNonVisible is passed
        /// as "True" or "False".
        /// </summary>
        internal EditionPrepaDADSU(IEtatPrepaDADSU prepaDADSU, bool enTeteNonVisible)
            : base(ListeRapports.EtatPrepaDADSUEnteteNomRapport, "ESP")
        {
            if (prepaDADSU != null)
                _mainManager = prepaDADSU.MainManager;

            List<ReportParameter> listeParametres = new List<ReportParameter>();

            foreach (ReportParameterInfo reportParameterInfo in Report.GetParameters())
            {
                // The company name comes from the main establishment of the company.
                string raisonSociale = prepaDADSU.MainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;

                if (reportParameterInfo.Name == "Report_Parameter_LibelleSociete")
                {
                    listeParametres.Add(new ReportParameter(reportParameterInfo.Name, raisonSociale));
                }

                if (reportParameterInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
                {
                    // When DecalagePaie is true the note text is added. Otherwise an empty string
                    // is added, so the parameter still has a value.
                    if (PaieOutils.DecalagePaie(prepaDADSU.MainManager))
                    {
                        listeParametres.Add(new ReportParameter(reportParameterInfo.Name,
                                                                "(Sans option de rattachement de décembre sur l’exercice précédent)"));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(reportParameterInfo.Name, ""));
                    }
                }

                if (reportParameterInfo.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    listeParametres.Add(new ReportParameter(reportParameterInfo.Name, enTeteNonVisible.ToString()));
                }

                if (reportParameterInfo.Name == "Report_Parameter_FiltreSalarie")
                {
                    IFiltreSalaries filtre = prepaDADSU.MainManager.SalariesManager.GetFiltreSalariesActif();

                    // A null or inactive filter gives an empty string. An active filter's
                    // description has "&nbsp;" replaced by a space.
                    if (filtre != null && filtre.Actif)
                    {
                        listeParametres.Add(new ReportParameter(reportParameterInfo.Name, filtre.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(reportParameterInfo.Name, ""));
                    }
                }
            }

            Report.SetParameters(listeParametres);

            _listePrepaDADSUEntete = new List<IEtatPrepaDADSUEntete>();

            // InitialiseEdition fills the list in place before it is bound as the header data
            // source.
            prepaDADSU.InitialiseEdition(_listePrepaDADSUEntete);

            Report.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDADSUEntete_DS, _listePrepaDADSUEntete));

            // The totalisation comes only from the first header and is wrapped in a one-element
            // list. With no headers, no totalisation data source is added at all.
            if (_listePrepaDADSUEntete.Count > 0)
            {
                // Totalisation
                List<IEtatPrepaDADSUTotalisation> listeTotalisation = new List<IEtatPrepaDADSUTotalisation>();
                listeTotalisation.Add(_listePrepaDADSUEntete[0].Totalisation);

                Report.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDADSULignesInfoMontantsTotalisation_DS, listeTotalisation));
            }
                
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Registers the four subreport definitions under the names SubReportProcessing compares
        /// with e.ReportPath.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            Report.LoadSubreportDefinition(ListeRapports.EtatPrepaDADSULignesTAT,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatPrepaDADSUNomRapportTAT));

            Report.LoadSubreportDefinition(ListeRapports.EtatPrepaDADSULignesInfoAdmin,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatPrepaDADSUNomRapportInfoAdmin));

            Report.LoadSubreportDefinition(ListeRapports.EtatPrepaDADSULignesMontantsAnnuelsCNAV,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatPrepaDADSUNomRapportInfoMontantsAnnuelsCNAV));

            Report.LoadSubreportDefinition(ListeRapports.EtatPrepaDADSULignesMontantsAnnuelsAutres,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatPrepaDADSUNomRapportInfoMontantsAnnuelsAutres));
        }

        /// <summary>
        /// The header is found by the GUID in the subreport's first parameter. Each matching branch
        /// adds one data source and returns, so a subreport gets at most one source, and an unknown
        /// path gets none.
        /// </summary>
        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Entete
            IEtatPrepaDADSUEntete prepaDADSUEntete = FindEntete(PaieUbiquisHelper.StringToGuid(e.Parameters[0].Values[0]));

            if (e.ReportPath.Equals(ListeRapports.EtatPrepaDADSULignesTAT))
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDADSULignesTAT_DS, prepaDADSUEntete.ListeTauxAT));
                return;
            }

            if (e.ReportPath.Equals(ListeRapports.EtatPrepaDADSULignesInfoAdmin))
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDADSULignesInfoAdmin_DS, prepaDADSUEntete.ListeDonneeSalarieAdmin));
                return;
            }

            if (e.ReportPath.Equals(ListeRapports.EtatPrepaDADSULignesMontantsAnnuelsCNAV))
            {
                // The CNAV annual-amounts subreport is bound to ListeDonneeSalarieMontant1.
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDADSULignesInfoMontantsAnnuelsCNAV_DS, prepaDADSUEntete
                                                                                                                        .ListeDonneeSalarieMontant1));
                return;
            }

            if (e.ReportPath.Equals(ListeRapports.EtatPrepaDADSULignesMontantsAnnuelsAutres))
            {
                // The other annual-amounts subreport is bound to ListeDonneeSalarieMontant2.
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatPrepaDADSULignesInfoMontantsAnnuelsAutres_DS, prepaDADSUEntete
                                                                                                                        .ListeDonneeSalarieMontant2));
            }
        }

        /// <summary>
        /// Linear search that returns the first header with an equal InstanceId, or null if none
        /// matches or the list is null.
        /// </summary>
        private IEtatPrepaDADSUEntete FindEntete(Guid instanceId)
        {
            if (_listePrepaDADSUEntete != null)
                foreach (IEtatPrepaDADSUEntete entete in _listePrepaDADSUEntete)
                    if (entete.InstanceId.CompareTo(instanceId) == 0)
                        return entete;
            return null;
        }

    }
}
