/*
 * Builds the RC summary report for the employees returned for RecapitulatifReposCompensateurs
 * between the start of the pay year and the end of the pay month. Parameters are set as in the CP
 * and RTT lists: company name, header visibility and the active filter's text. Each employee fills
 * an IListeSalariesCP object through InitialiseEditionRC. Only rows with a non-zero acquired total
 * reach the data source, which is registered under the CP name.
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
    internal class EditionListeSalariesReposCompensateurs : Edition
    {
        #region Variables privées

        private readonly List<ListeSalariesCPBindingDto> _listSalariesEdition;

        #endregion

        #region Constructeur

        internal EditionListeSalariesReposCompensateurs(IPaieMainManager mainManager, Boolean enTeteNonVisible)
            : base(ListeRapports.EditionSalarieRCNomRapport, "ESP")
        {
            _mainManager = mainManager;

            var parametre = new List<ReportParameter>();

            // Only the three parameter names handled below receive a value.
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
                        // The filter description has "&nbsp;" replaced by spaces, and is empty
                        // when no filter is active.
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

            UbiList<ISalarie> listeSalaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.RecapitulatifReposCompensateurs,
                                                                                           PaieOutils.DebutAnneePaie(mainManager), PaieOutils.FinMoisPaie(mainManager));

            foreach (ISalarie salarie in listeSalaries)
            {
                var editionCP = (IListeSalariesCP)PaieModel.Instance.SalariesEditionsModel.ListeSalariesCPModel.CreateObject(this);

                // Filled through InitialiseEditionRC into the same IListeSalariesCP type used by
                // the CP and RTT lists.
                salarie.InitialiseEditionRC(editionCP);
                var editionBulletinBindingDto = new ListeSalariesCPBindingDto(editionCP);

                // Employees whose AcquisN1 and AcquisN add up to zero are left out, for example 0
                // and 0, or 4 and -4; a sum of 1 keeps the row.
                if ((editionCP.AcquisN1 + editionCP.AcquisN) != 0)
                {
                    _listSalariesEdition.Add(editionBulletinBindingDto);
                }
            }

            // Uses the EditionSalarieCP_DS name, so the RC report definition must declare its
            // dataset under that name.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionSalarieCP_DS,
                                                        _listSalariesEdition));
        }
        #endregion
    }
}
