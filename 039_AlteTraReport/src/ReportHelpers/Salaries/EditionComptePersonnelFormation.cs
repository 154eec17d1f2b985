/*
 * Builds the ComptePersonnelFormation report over a date range. The constructor loads the report
 * definition through the base class and fills its parameters first. It then asks the salaries
 * manager for the employees selected for this treatment between dateDebut and dateFin, and adds
 * one DTO per employee as the report's single data source. Each DTO is filled by the employee
 * itself for the period. _mainManager is set in the constructor and set again by each helper, and
 * both helpers read it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Salaries.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    internal class EditionComptePersonnelFormation : Edition
    {
        internal EditionComptePersonnelFormation(IPaieMainManager MainManager, DateTime dateDebut, DateTime dateFin, bool enTeteNonVisible, string titre)
            : base(ListeRapports.EditionComptePersonnelFormationNomRapport, "ESP")
        {
            _mainManager = MainManager;
            List<ReportParameter> parameters = RemplirParametres(_mainManager, dateDebut, dateFin, enTeteNonVisible, titre);
            // Parameters are read from the loaded report definition, so this step needs the Report
            // set up by the base constructor.
            Report.SetParameters(parameters);

            // Both DateTime bounds are converted to UbiDate, both here and for each employee's
            // initialisation.
            UbiList<ISalarie> listeSalaries = _mainManager.SalariesManager.GetListeSalaries(
                TraitementsEnum.EditionComptePersonnelFormation, (UbiDate)dateDebut, (UbiDate)dateFin);

            List<ListeSalariesValeursBindingDto> dataSource = GetDataSourceComptePersonnelFormation(_mainManager, listeSalaries, dateDebut, dateFin);

            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionComptePersonnelFormatione_DS, dataSource));
        }

        /// <summary>
        /// Builds one row per employee, in list order. An empty list gives an empty data source.
        /// </summary>
        private List<ListeSalariesValeursBindingDto> GetDataSourceComptePersonnelFormation(IPaieMainManager mainManager,
            UbiList<ISalarie> listSalaries, DateTime dateDebut, DateTime dateFin)
        {
            _mainManager = mainManager;

            List<ListeSalariesValeursBindingDto> dataSource = new List<ListeSalariesValeursBindingDto>();
            foreach (ISalarie salarie in listSalaries)
            {
                // A fresh ListeSalariesValeurs is created for each employee, with this edition
                // passed to the factory. The employee fills it for the period, and then it is
                // wrapped for binding.
                IListeSalariesValeurs p = PaieDtos.Salaries.Editions.NewListeSalariesValeurs(this, _mainManager);
                salarie.InitialiseEditionComptePersonnelFormation(p, (UbiDate)dateDebut, (UbiDate)dateFin);
                ListeSalariesValeursBindingDto dto = new ListeSalariesValeursBindingDto(p);

                dataSource.Add(dto);
            }

            return dataSource;
        }

        /// <summary>
        /// Supplies values only for parameters the report declares, matched by exact name. Declared
        /// parameters with other names get no value here.
        /// </summary>
        private List<ReportParameter> RemplirParametres(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin,
            bool enTeteNonVisible, string titre)
        {
            _mainManager = mainManager;
            List<ReportParameter> param = new List<ReportParameter>();

            foreach (ReportParameterInfo p in Report.GetParameters())
            {
                string libelleSociete = _mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;

                if (p.Name == "Report_Parameter_LibelleSociete")
                {
                    param.Add(new ReportParameter(p.Name, libelleSociete));
                }

                if (p.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    param.Add(new ReportParameter(p.Name, enTeteNonVisible.ToString()));
                }

                if (p.Name == "Report_Parameter_TitreReport")
                {
                    param.Add(new ReportParameter(p.Name, titre));
                }

                if (p.Name == "Report_Parameter_Periode")
                {
                    // The period text is "du ", then the start date, then " au ", then the end
                    // date, with each date formatted by UbiDate.
                    param.Add(new ReportParameter(p.Name, string.Format("du {0} au {1}", (UbiDate)dateDebut, (UbiDate)dateFin)));
                }

                if (p.Name == "Report_Parameter_FiltreSalarie")
                {
                    // HTML non-breaking-space entities in the filter description are replaced with
                    // plain spaces. When no filter is active, the parameter is set to an empty
                    // string rather than left unset.
                    IFiltreSalaries filtreSalaries = _mainManager.SalariesManager.GetFiltreSalariesActif();

                    if (filtreSalaries != null && filtreSalaries.Actif)
                    {
                        param.Add(new ReportParameter(p.Name, filtreSalaries.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        param.Add(new ReportParameter(p.Name, string.Empty));
                    }
                }
            }

            return param;
        }
    }
}
