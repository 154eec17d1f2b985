/*
 * Builds the CP summary report for the employees returned for RecapitulatifCongesPayes between the
 * start of the pay year and the end of the pay month. The constructor sets the report parameters
 * first. It then creates one IListeSalariesCP object per employee, fills it from that employee and
 * wraps it in a binding DTO. Finally it registers the whole list as the report's data source.
 * Every returned employee is included, with no filtering on the amounts.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Encoding = System.Text.Encoding;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    internal class EditionListeSalariesCP : Edition
    {
        private readonly List<ListeSalariesCPBindingDto> _listSalariesEdition;

        internal EditionListeSalariesCP(IPaieMainManager mainManager, Boolean enTeteNonVisible)
            : base(ListeRapports.EditionSalarieCPNomRapport, "ESP")
        {
            _mainManager = mainManager;
            var parametre = new List<ReportParameter>();

            // Values are supplied only for the three parameter names tested below; any other
            // declared parameter gets no value from here.
            foreach (ReportParameterInfo param in Report.GetParameters())
            {
                String nomPrmSociete = mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;
                if (param.Name == "Report_Parameter_LibelleSociete")
                {
                    parametre.Add(new ReportParameter(param.Name, nomPrmSociete));
                }
                if (param.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    parametre.Add(new ReportParameter(param.Name, enTeteNonVisible.ToString()));
                }

                if (param.Name == "Report_Parameter_FiltreSalarie")
                {
                    IFiltreSalaries filtre = mainManager.SalariesManager.GetFiltreSalariesActif();
                    if (filtre != null && filtre.Actif)
                    {
                        // The filter description has its "&nbsp;" entities turned into spaces;
                        // with no active filter, the parameter is an empty string.
                        parametre.Add(new ReportParameter(param.Name, filtre.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        parametre.Add(new ReportParameter(param.Name, ""));
                    }
                }
            }

            Report.SetParameters(parametre);

            _listSalariesEdition = new List<ListeSalariesCPBindingDto>();

            UbiList<ISalarie> listeSalaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.RecapitulatifCongesPayes, 
                                                                                           PaieOutils.DebutAnneePaie(mainManager), PaieOutils.FinMoisPaie(mainManager));

            foreach (ISalarie salarie in listeSalaries)
            {
                // CreateObject receives this edition, and the cast assumes the model returns an
                // IListeSalariesCP.
                var editionCP = (IListeSalariesCP)PaieModel.Instance.SalariesEditionsModel.ListeSalariesCPModel.CreateObject(this);

                salarie.InitialiseEditionCP(editionCP);
                var editionBulletinBindingDto = new ListeSalariesCPBindingDto(editionCP);
                _listSalariesEdition.Add(editionBulletinBindingDto);
            }

            // Registered after the loop, so the source holds every employee's DTO.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionSalarieCP_DS,
                                                        _listSalariesEdition));
        }

    }
}
