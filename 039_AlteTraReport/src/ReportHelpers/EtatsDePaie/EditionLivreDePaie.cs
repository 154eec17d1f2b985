/*
 * Produces the payroll ledger report as PDF or Excel bytes. The helper's public entry points wrap
 * each export between enter and leave calls on PaiePerfMonitor and build an EditionLivreDePaie.
 * That class first has the ledger fill its header list, then derives the company and period
 * parameters from the first header and binds the headers as the main data source. When the ledger
 * subreport renders, SubReportProcessing finds the header by the establishment code passed to it
 * and wraps each ledger entry in a binding DTO. Timing scopes tagged "OPTIM_LVP" surround the main
 * steps.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Salaries;
using Microsoft.Reporting.WinForms;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    public static class EditionLivreDePaieHelper
    {
        #region Edition du livre de paie

        /// <summary>
        /// PDF export with the header visible (false). The leave call sits in finally, so it runs
        /// even if building or printing throws.
        /// </summary>
        private static byte[] GetEditionPdf(ILivreDePaie livreDePaie)
        {
            PaiePerfMonitor.EnterProcessLivreDePaieImpression();

            try
            {
                // The timing scope covers both building the report and PrintToPdf, and closes once
                // the bytes are returned.
                using (PaieLogTemps.NewInstance("OPTIM_LVP", "_getEditionPdf"))
                {
                    EditionLivreDePaie editionLivreDePaie = new EditionLivreDePaie(livreDePaie, false);
                    return editionLivreDePaie.PrintToPdf(livreDePaie.MainManager);
                }
            }
            finally
            {
                PaiePerfMonitor.LeaveProcessLivreDePaieImpression();
            }
        }

        /// <summary>
        /// Excel export passes true, which hides the header. It is not wrapped in a PaieLogTemps
        /// scope.
        /// </summary>
        private static byte[] GetEditionXls(ILivreDePaie livreDePaie)
        {
            PaiePerfMonitor.EnterProcessLivreDePaieImpression();
            try
            {
                EditionLivreDePaie editionLivreDePaie = new EditionLivreDePaie(livreDePaie, true);
                return editionLivreDePaie.PrintToExcel();
            }
            finally
            {
                PaiePerfMonitor.LeaveProcessLivreDePaieImpression();
            }
        }

        /// <summary>
        /// Public PDF entry point; it returns what GetEditionPdf returns.
        /// </summary>
        public static byte[] Edition(ILivreDePaie livreDePaie)
        {
            return GetEditionPdf(livreDePaie);
        }

        /// <summary>
        /// Public Excel entry point; it returns what GetEditionXls returns.
        /// </summary>
        public static byte[] EditionExcel(ILivreDePaie livreDePaie)
        {
            return GetEditionXls(livreDePaie);
        }

        #endregion
    }

    class EditionLivreDePaie : Edition
    {
        /// <summary>
        /// Headers filled by InitialiseEdition. They act as the main data source and as the lookup
        /// list for FindEntete.
        /// </summary>
        private readonly List<IEtatLivreDePaieEntete> _listEtatLivreDePaieEntete;

        /// <summary>
        /// The header list is filled before the parameter loop, because the company label and the
        /// period are read from its first entry.
        /// </summary>
        internal EditionLivreDePaie(ILivreDePaie livreDePaie, bool enTeteNonVisible)
            : base(ListeRapports.LivreDePaieEnteteNomRapport, "ESP")
        {
            if (livreDePaie != null)
                _mainManager = livreDePaie.MainManager;

            using (PaieLogTemps.NewInstance("OPTIM_LVP", "EditionLivreDePaie"))
            {
                _listEtatLivreDePaieEntete = new List<IEtatLivreDePaieEntete>();

                livreDePaie.InitialiseEdition(_listEtatLivreDePaieEntete);

                List<ReportParameter> listeParametres = new List<ReportParameter>();

                // Each parameter the report declares is matched by name and gets at most one
                // value.
                foreach (ReportParameterInfo reportParameterInfo in Report.GetParameters())
                {
                    if (reportParameterInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
                    {
                        // When DecalagePaie is true the note text is added. Otherwise an empty
                        // string is added, so the parameter still has a value.
                        if (PaieOutils.DecalagePaie(livreDePaie.MainManager))
                        {
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, "(Sans option de rattachement de décembre sur l’exercice précédent)"));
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

                    // With no headers, LibelleSociete and Periode get empty strings through the
                    // else branch instead of reading element 0.
                    if (_listEtatLivreDePaieEntete.Count > 0)
                    {
                        if (reportParameterInfo.Name == "Report_Parameter_LibelleSociete")
                        {
                            // Only the first header supplies the company label and the period,
                            // even when the list holds several establishments.
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, _listEtatLivreDePaieEntete[0].IntituleDossier));
                        }

                        if (reportParameterInfo.Name == "Report_Parameter_Periode")
                        {
                            // The dates are formatted with String.Format's default conversion,
                            // giving "Période du {DebutPeriode} au {FinPeriode}".
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, String.Format("Période du {0} au {1}", _listEtatLivreDePaieEntete[0].DebutPeriode, _listEtatLivreDePaieEntete[0].FinPeriode)));
                        }
                    }
                    else if (reportParameterInfo.Name == "Report_Parameter_LibelleSociete" || reportParameterInfo.Name == "Report_Parameter_Periode")
                    {
                        listeParametres.Add(new ReportParameter(reportParameterInfo.Name, ""));
                    }

                    if (reportParameterInfo.Name == "Report_Parameter_FiltreSalarie")
                    {
                        IFiltreSalaries filtre = livreDePaie.MainManager.SalariesManager.GetFiltreSalariesActif();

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

                Report.DataSources.Add(new ReportDataSource(ListeRapports.LivreDePaieEntete_DS, _listEtatLivreDePaieEntete));

                Report.SubreportProcessing += SubReportProcessing;
            }
        }

        /// <summary>
        /// Registers the single ledger-lines subreport under the name the report definition refers
        /// to.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            Report.LoadSubreportDefinition(ListeRapports.LivreDePaieLignes,
                                                    ListeRapports.GetReportDefinition(ListeRapports.LivreDePaieNomRapport));
        }

        /// <summary>
        /// A new DTO list is built on each call. The subreport's first parameter is the
        /// establishment code used to find its header.
        /// </summary>
        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            using (PaieLogTemps.NewInstance("OPTIM_LVP", "_subReportProcessing"))
            {
                List<EtatLivreDePaieBindingDto> listEtatLivreDePaieBindingDto = new List<EtatLivreDePaieBindingDto>();

                // Entete
                String codeEtablissement = e.Parameters[0].Values[0];
                IEtatLivreDePaieEntete livreDePaieEntete = FindEntete(codeEtablissement);

                // Every ledger entry of the header is wrapped in an EtatLivreDePaieBindingDto
                // before being bound.
                foreach (IEtatLivreDePaie etatLivreDePaie in livreDePaieEntete.ListeEtatLivreDePaie)
                {
                    EtatLivreDePaieBindingDto etatLivreDePaieBindingDto = new EtatLivreDePaieBindingDto(etatLivreDePaie);
                    listEtatLivreDePaieBindingDto.Add(etatLivreDePaieBindingDto);
                }

                e.DataSources.Add(new ReportDataSource(ListeRapports.LivreDePaie_DS, listEtatLivreDePaieBindingDto));
            }
        }

        /// <summary>
        /// Returns the first header whose CodeEtablissement compares equal to codeEtab through
        /// String.CompareTo, or null if none does.
        /// </summary>
        private IEtatLivreDePaieEntete FindEntete(String codeEtab)
        {
            using (PaieLogTemps.NewInstance("OPTIM_LVP", "_findEntete"))
            {
                IEtatLivreDePaieEntete etatLivreDePaieEntete = null;

                foreach (IEtatLivreDePaieEntete entete in _listEtatLivreDePaieEntete)
                    if (entete.CodeEtablissement.CompareTo(codeEtab) == 0)
                    {
                        etatLivreDePaieEntete = entete;
                        break;
                    }

                return etatLivreDePaieEntete;
            }
        }
    }
}
