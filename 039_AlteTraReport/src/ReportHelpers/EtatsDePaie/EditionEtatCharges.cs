/*
 * Builds a payroll charges report (charges state, preparatory DUCS or DUCS generation control)
 * from a charges state object, using a local report with one header data source and a lines
 * subreport per establishment. Each constructor asks the charges state to fill a Hashtable of
 * headers, wraps each header in a binding DTO, and sets report parameters from the first DTO, the
 * payroll offset option and the active employee filter. The static typeEtatCharge and mainManager
 * fields are shared by every instance and must be set before construction, since the constructors,
 * ChargeSousRapports and RemplitParametres read them. When the report asks for a subreport,
 * SubReportProcessing looks up that establishment's lines among the DTOs.
 */
#region

using Microsoft.Reporting.WinForms;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

#endregion

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    internal class EditionEtatCharges : Edition
    {
        /// <summary>
        /// Static, so the last value written applies to all instances; it chooses the lines
        /// subreport and the DUCS flag, so it must match the type of the charges state passed to
        /// the constructor.
        /// </summary>
        public static TypeEtatCharges typeEtatCharge;
        /// <summary>
        /// Read by the payroll offset check in the constructors and in RemplitParametres, not the
        /// instance's own manager.
        /// </summary>
        public static IPaieMainManager mainManager;

        /// <summary>
        /// One DTO per header in _listChargeEntete; serves as the main report's data source and as
        /// the lookup for subreport lines.
        /// </summary>
        private readonly List<EtatChargesEnteteBindingDto> _listEnteteDto;
        /// <summary>
        /// Filled by the charges state during construction; only its Values are read.
        /// </summary>
        private readonly Hashtable _listChargeEntete;

        /// <summary>
        /// Becomes true only when the charges state produced at least one header; otherwise it
        /// stays false.
        /// </summary>
        public bool DonneesAEditer { get; set; }

        /// <summary>
        /// Used for the charges state and the preparatory DUCS; the main report definition is
        /// chosen from etatCharge's own type before the body runs.
        /// </summary>
        internal EditionEtatCharges(
            IEtatCharges etatCharge,
            bool filtreUtilisateurActif,
            bool enTeteNonVisible
            ) : base(etatCharge.TypeEtatCharges == TypeEtatCharges.EtatPreparatoireDUCS ? ListeRapports.EtatPrepaDUCSNomRapportEntete : ListeRapports.EtatChargesNomRapportEntete, "ESP")
        {
            if (etatCharge != null)
            {
                _mainManager = etatCharge.MainManager;
            }

            _listEnteteDto = new List<EtatChargesEnteteBindingDto>();

            // The Hashtable is created inline and handed to the charges state, which fills it; the
            // filter flag is passed through unchanged.
            etatCharge.InitialiseEdition(_listChargeEntete = new Hashtable(), filtreUtilisateurActif);
            foreach (IEtatChargesEntete etatChargesEntete in _listChargeEntete.Values)
            {
                EtatChargesEnteteBindingDto etatChargesEnteteBindingDto = new EtatChargesEnteteBindingDto(etatChargesEntete);

                _listEnteteDto.Add(etatChargesEnteteBindingDto);
            }

            if (_listChargeEntete.Count > 0)
            {
                DonneesAEditer = true;
            }

            // Each report parameter is tested against separate ifs, so a name matching none of
            // them gets no value from this loop.
            List<ReportParameter> listeParametres = new List<ReportParameter>();
            foreach (ReportParameterInfo parameterInfo in Report.GetParameters())
            {
                if (parameterInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
                {
                    // Uses the static mainManager, so EditionEtatCharges.mainManager must already
                    // be set when this runs.
                    if (PaieOutils.DecalagePaie(mainManager))
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, "(Sans option de rattachement de décembre sur l’exercice précédent)"));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                    }
                }

                if (parameterInfo.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    // bool.ToString yields "True" or "False".
                    listeParametres.Add(new ReportParameter(parameterInfo.Name, enTeteNonVisible.ToString()));
                }

                // Company name and period come from the first DTO; Hashtable enumeration has no
                // defined order, so with several headers this is whichever header the table yields
                // first.
                if (_listEnteteDto.Count > 0)
                {
                    if (parameterInfo.Name == "Report_Parameter_LibelleSociete")
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, _listEnteteDto[0].IntituleDossier));
                    }
                    if (parameterInfo.Name == "Report_Parameter_Periode")
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name,
                                                                string.Format("Période du {0} au {1}",
                                                                              (UbiDate)_listEnteteDto[0].DebutPeriode,
                                                                              (UbiDate)_listEnteteDto[0].FinPeriode)));
                    }
                }
                else if (parameterInfo.Name == "Report_Parameter_LibelleSociete" || parameterInfo.Name == "Report_Parameter_Periode")
                {
                    // With no headers, both parameters get an empty string.
                    listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                }

                if (parameterInfo.Name == "Report_Parameter_FiltreSalarie")
                {
                    IFiltreSalaries filtreSalariesActif = etatCharge.MainManager.SalariesManager.GetFiltreSalariesActif();

                    // A filter that exists but is inactive prints as an empty string, just like
                    // having no filter. The "&nbsp;" entities in the description are turned into
                    // plain spaces for the report.
                    if (filtreSalariesActif != null && filtreSalariesActif.Actif)
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, filtreSalariesActif.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                    }
                }
            }
            // The data source and the subreport handler are added after the parameters; the
            // handler reads _listEnteteDto, which is already complete here.
            Report.SetParameters(listeParametres);
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EtatChargesEntete_DS, _listEnteteDto));
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Used for the DUCS generation control; the main report is always the DUCS generation one,
        /// and the headers come from the given list of organisations and establishments. The filter
        /// flag is not read in this body.
        /// </summary>
        internal EditionEtatCharges(IEtatCharges etatCharge, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool filtreUtilisateurActif, bool enTeteNonVisible)
            : base(ListeRapports.EtatGenDUCSNomRapport, "ESP")
        {
            if (etatCharge != null)
            {
                _mainManager = etatCharge.MainManager;
            }

            _listEnteteDto = new List<EtatChargesEnteteBindingDto>();

            DonneesAEditer = false;
            etatCharge.InitialiseEditionDUCS(_listChargeEntete = new Hashtable(), listeOrganismesEtEtablissements);

            bool existeRegularisation = false;
            foreach (IEtatChargesEntete en in _listChargeEntete.Values)
            {
                EtatChargesEnteteBindingDto etatChargesEnteteBindingDto = new EtatChargesEnteteBindingDto(en);

                _listEnteteDto.Add(etatChargesEnteteBindingDto);

                // A single rubric flagged Regularisation in any header is enough to show the
                // regularisation warning below.
                if (en.EtatChargesRubrique.Where(X => X.Regularisation).Count() > 0)
                {
                    existeRegularisation = true;
                }
            }

            if (_listChargeEntete.Count > 0)
            {
                DonneesAEditer = true;
            }

            List<ReportParameter> listeParametres = new List<ReportParameter>();
            foreach (ReportParameterInfo parameterInfo in Report.GetParameters())
            {
                if (parameterInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
                {
                    if (PaieOutils.DecalagePaie(mainManager))
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name,
                                                                "(Sans option de rattachement de décembre sur l’exercice précédent)"));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                    }
                }

                if (parameterInfo.Name == "Report_Parameter_TexteRegularisation")
                {
                    if (existeRegularisation)
                    {
                        // Shown only when existeRegularisation is true; otherwise the parameter
                        // gets an empty string.
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, "Attention les régularisations ne sont pas prises en compte lors de la génération de la DUCS.\n\rVous devrez contacter l'urssaf pour les modalités de régularisations."));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                    }
                }

                if (parameterInfo.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    listeParametres.Add(new ReportParameter(parameterInfo.Name, enTeteNonVisible.ToString()));
                }

                if (_listEnteteDto.Count > 0)
                {
                    if (parameterInfo.Name == "Report_Parameter_LibelleSociete")
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, _listEnteteDto[0].IntituleDossier));
                    }
                    if (parameterInfo.Name == "Report_Parameter_Periode")
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name,
                                                                string.Format("Période du {0} au {1}",
                                                                              (UbiDate)_listEnteteDto[0].DebutPeriode,
                                                                              (UbiDate)_listEnteteDto[0].FinPeriode)));
                    }
                }
                else if (parameterInfo.Name == "Report_Parameter_LibelleSociete" || parameterInfo.Name == "Report_Parameter_Periode")
                {
                    listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                }

                if (parameterInfo.Name == "Report_Parameter_FiltreSalarie")
                {
                    IFiltreSalaries filtreSalariesActif = etatCharge.MainManager.SalariesManager.GetFiltreSalariesActif();

                    if (filtreSalariesActif != null && filtreSalariesActif.Actif)
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, filtreSalariesActif.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                    }
                }
            }
            Report.SetParameters(listeParametres);
            Report.DataSources.Add(new ReportDataSource(ListeRapports.EtatChargesEntete_DS, _listEnteteDto));
            Report.SubreportProcessing += SubReportProcessing;
        }

        protected override void ChargeSousRapports()
        {
            // Chooses the lines subreport from the static type: the two DUCS variants each have
            // their own layout, and every other type gets the charges lines layout.
            switch (typeEtatCharge)
            {
                case TypeEtatCharges.EtatPreparatoireDUCS:
                    Report.LoadSubreportDefinition(ListeRapports.EtatPrepaDUCSLignes, ListeRapports.GetReportDefinition(ListeRapports.EtatPrepaDUCSNomRapportLignes));
                    break;
                case TypeEtatCharges.EtatControleGenerationDUCS:
                    Report.LoadSubreportDefinition(ListeRapports.EtatGeneDUCSLignes, ListeRapports.GetReportDefinition(ListeRapports.EtatGenDUCSNomRapportLignes));
                    break;
                default:
                    Report.LoadSubreportDefinition(ListeRapports.EtatChargesLignes, ListeRapports.GetReportDefinition(ListeRapports.EtatChargesNomRapportLignes));
                    break;
            }
        }

        /// <summary>
        /// Runs once per subreport instance; the first value of the subreport's first parameter is
        /// used as the establishment code.
        /// </summary>
        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            e.DataSources.Add(new ReportDataSource(ListeRapports.EtatChargesLigne_DS, GetEtatChargesLigneData(e.Parameters[0].Values[0])));
        }

        /// <summary>
        /// Linear search for the first DTO whose establishment code compares equal; if none
        /// matches, a new empty collection is returned, so the subreport gets a data source with no
        /// rows.
        /// </summary>
        private UbiDataBindingLinkDTO<EtatChargesRubriqueBindingDto> GetEtatChargesLigneData(
            string codeEtablissement
            )
        {
            UbiDataBindingLinkDTO<EtatChargesRubriqueBindingDto> etatChargesRubriqueData = new UbiDataBindingLinkDTO<EtatChargesRubriqueBindingDto>();
            foreach (EtatChargesEnteteBindingDto etatChargesEnteteBindingDto in _listEnteteDto)
            {
                if (etatChargesEnteteBindingDto.CodeEtablissement.CompareTo(codeEtablissement) == 0)
                {
                    etatChargesRubriqueData = etatChargesEnteteBindingDto.EtatChargesRubrique;
                    break;
                }
            }

            return etatChargesRubriqueData;
        }

        /// <summary>
        /// Supplies the DUCS flag as the strings "true" or "false", true only when the static type
        /// is DUCS, plus the same payroll offset text as the constructors.
        /// </summary>
        protected override void RemplitParametres(List<ReportParameter> listeParametres)
        {
            foreach (ReportParameterInfo parameterInfo in Report.GetParameters())
            {
                switch (parameterInfo.Name)
                {
                    case "Report_Parameter_DUCS":
                        listeParametres.Add(new ReportParameter(parameterInfo.Name, typeEtatCharge == TypeEtatCharges.DUCS ? "true" : "false"));
                        break;
                    case "Report_Parameter_TexteAvecDecalageDePaie":
                        if (PaieOutils.DecalagePaie(mainManager))
                        {
                            listeParametres.Add(new ReportParameter(parameterInfo.Name, "(Sans option de rattachement de décembre sur l’exercice précédent)"));
                        }
                        else
                        {
                            listeParametres.Add(new ReportParameter(parameterInfo.Name, ""));
                        }
                        break;
                }
            }
        }

    }
}
