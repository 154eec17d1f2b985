/*
 * Prepares the Fillon/TEPA payroll report for the reporting engine. The constructor fills the main
 * report's parameters from the company, the payroll-offset setting and the active employee filter.
 * It then has the state object fill the header list, binds that list as the main data source and
 * hooks subreport processing. When a subreport renders, its header is found by the GUID in the
 * subreport's first parameter, and it receives employee rows only if it matches the variant held
 * in the static typeEtatFillonTepa. RemplitParametres passes that same variant to the report as a
 * short code, so the field must be set before rendering.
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
    class EditionFillonTepa : Edition
    {
        /// <summary>
        /// Static, so one value is shared by every instance. It decides which of the four
        /// subreports gets data and which code RemplitParametres sends, so it must hold the wanted
        /// variant before the report is rendered.
        /// </summary>
        public static TypeEtatFillonTepaEnum typeEtatFillonTepa;
        /// <summary>
        /// Header objects filled by InitialiseEdition in the constructor. The same list is the main
        /// data source and the lookup table for FindEntete, so a subreport can only find a header
        /// that is in this list.
        /// </summary>
        private readonly List<IEtatFillonTepaEntete> _listeFillonTepaEntete;

        /// <summary>
        /// A parameter is set only if the report definition declares it. enTeteNonVisible reaches
        /// the report as the string "True" or "False".
        /// </summary>
        internal EditionFillonTepa(IEtatFillonTepa fillonTepa, bool enTeteNonVisible)
            : base(ListeRapports.EtatFillonTepaNomRapportEntete, "ESP")
        {
            if (fillonTepa != null)
                _mainManager = fillonTepa.MainManager;
            if (fillonTepa != null)
                _mainManager = fillonTepa.MainManager;

            List<ReportParameter> listeParametres = new List<ReportParameter>();

            // Each declared parameter is checked against the known names and gets at most one
            // value. Declared names not handled here get no value in this list.
            foreach (ReportParameterInfo reportParameterInfo in Report.GetParameters())
            {
                string raisonSociale = fillonTepa.MainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;

                if (reportParameterInfo.Name == "Report_Parameter_LibelleSociete")
                {
                    listeParametres.Add(new ReportParameter(reportParameterInfo.Name, raisonSociale));
                }

                if (reportParameterInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
                {
                    // The note text is added only when DecalagePaie is true. Otherwise an empty
                    // string is added, so the parameter still receives a value.
                    if (PaieOutils.DecalagePaie(fillonTepa.MainManager))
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

                if (reportParameterInfo.Name == "Report_Parameter_FiltreSalarie")
                {
                    IFiltreSalaries filtre = fillonTepa.MainManager.SalariesManager.GetFiltreSalariesActif();

                    // A null or inactive filter gives an empty string. An active filter's
                    // description has "&nbsp;" replaced by a plain space, e.g. "A&nbsp;B" becomes
                    // "A B".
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

            _listeFillonTepaEntete = new List<IEtatFillonTepaEntete>();

            // InitialiseEdition fills the list in place, and the same list object is then bound as
            // the header data source.
            fillonTepa.InitialiseEdition(_listeFillonTepaEntete);

            Report.DataSources.Add(new ReportDataSource(ListeRapports.EtatFillonTepaEntete_DS, _listeFillonTepaEntete));
            
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Registers the four subreport definitions under the same names that SubReportProcessing
        /// compares with e.ReportPath.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            Report.LoadSubreportDefinition(ListeRapports.EtatFillonTepaLignes,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatFillonTepaNomRapportLignes));

            Report.LoadSubreportDefinition(ListeRapports.EtatFillonTepaDetailLignes,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatFillonTepaDetailNomRapportLignes));

            Report.LoadSubreportDefinition(ListeRapports.EtatDetailHSHCNombreLignes,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatDetailHSHCNombreNomRapportLignes));

            Report.LoadSubreportDefinition(ListeRapports.EtatDetailHSHCMontantLignes,
                                                    ListeRapports.GetReportDefinition(ListeRapports.EtatDetailHSHCMontantNomRapportLignes));
        }

        /// <summary>
        /// The first parameter of each subreport carries the header's InstanceId as a string. It is
        /// turned into a Guid and looked up in the header list.
        /// </summary>
        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Entete
            IEtatFillonTepaEntete etatFillonTepaEntete = FindEntete(PaieUbiquisHelper.StringToGuid(e.Parameters[0].Values[0]));


            // Each branch needs both the subreport path and the current variant to match. A
            // subreport whose path belongs to a different variant is given no data source.
            if (e.ReportPath.Equals(ListeRapports.EtatFillonTepaLignes) && typeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepa)
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatFillonTepaLigne_DS, etatFillonTepaEntete.ListeDonneesSalarie));
            }

            if (e.ReportPath.Equals(ListeRapports.EtatFillonTepaDetailLignes) && typeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepaDetail)
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatFillonTepaLigne_DS, etatFillonTepaEntete.ListeDonneesSalarie));
            }

            // This variant also gets a one-element header list under the header data source name,
            // so the subreport can show that header's fields next to its employee rows.
            if (e.ReportPath.Equals(ListeRapports.EtatDetailHSHCNombreLignes) && typeEtatFillonTepa == TypeEtatFillonTepaEnum.DetailHSHCNombre)
            {
                //entete
                List<IEtatFillonTepaEntete> listeEntetes = new List<IEtatFillonTepaEntete>();
                listeEntetes.Add(etatFillonTepaEntete);
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatFillonTepaEntete_DS, listeEntetes));

                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatFillonTepaLigne_DS, etatFillonTepaEntete.ListeDonneesSalarie));
            }

            if (e.ReportPath.Equals(ListeRapports.EtatDetailHSHCMontantLignes) && typeEtatFillonTepa == TypeEtatFillonTepaEnum.DetailHSHCMontant)
            {
                e.DataSources.Add(new ReportDataSource(ListeRapports.EtatFillonTepaLigne_DS, etatFillonTepaEntete.ListeDonneesSalarie));
            }
        }

        /// <summary>
        /// Linear search that returns the first header with an equal InstanceId, or null if none
        /// matches or the list is null.
        /// </summary>
        private IEtatFillonTepaEntete FindEntete(Guid instanceId)
        {
            if (_listeFillonTepaEntete != null)
                foreach (IEtatFillonTepaEntete entete in _listeFillonTepaEntete)
                    if (entete.InstanceId.CompareTo(instanceId) == 0)
                        return entete;
            return null;
        }

        /// <summary>
        /// Only Report_Parameter_FillonTepa is handled. It gets FT, FTD, DHHN or DHHM depending on
        /// typeEtatFillonTepa, and no value if the variant is none of these four.
        /// </summary>
        protected override void RemplitParametres(List<ReportParameter> listeParametres)
        {
            foreach (ReportParameterInfo reportParameterInfo in Report.GetParameters())
            {
                String nomParametre = reportParameterInfo.Name;

                switch (nomParametre)
                {
                    case "Report_Parameter_FillonTepa":

                        if (typeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepa)
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, "FT"));

                        if (typeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepaDetail)
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, "FTD"));

                        if (typeEtatFillonTepa == TypeEtatFillonTepaEnum.DetailHSHCNombre)
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, "DHHN"));

                        if (typeEtatFillonTepa == TypeEtatFillonTepaEnum.DetailHSHCMontant)
                            listeParametres.Add(new ReportParameter(reportParameterInfo.Name, "DHHM"));

                        break;
                }
            }
        }
    }
}
