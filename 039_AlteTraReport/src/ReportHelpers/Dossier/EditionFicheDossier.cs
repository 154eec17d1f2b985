/*
 * Builds a dossier report in one of two layouts chosen by Detaillee: a detailed fiche bound to the
 * parts of the main establishment, or a summary bound to a one-element list. The constructor
 * builds a single ResumeDossierEtablissement and registers the top-level data sources; in detailed
 * mode it also rewrites the report parameters. ChargeSousRapports loads the subreport definitions
 * for the same layout and hooks SubReportProcessing. As each subreport renders, that handler picks
 * its data by the subreport's first data source name and by its TypeRapport and CodeSalarie
 * parameters. All data is read from _resumeDossier[0].
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Report.ReportHelpers.Dossier
{
	internal abstract class EditionFicheDossier : Edition
	{
		/// <summary>
		/// Read in the constructor and again in ChargeSousRapports; the registered data sources
		/// only match the loaded subreports when both reads give the same value.
		/// </summary>
		protected abstract bool Detaillee { get; }

		/// <summary>
		/// Holds exactly one element. The list form lets the summary layout bind it as a
		/// collection, while the other code reads index 0.
		/// </summary>
		readonly List<ResumeDossierEtablissement> _resumeDossier = new List<ResumeDossierEtablissement>();

		internal EditionFicheDossier(IPaieMainManager mainManager, string nomReport)
			: base(nomReport, "ESP")
		{
			_mainManager = mainManager;

			// The Detaillee flag is passed so the summary object is built for the chosen layout.
			_resumeDossier.Add(new ResumeDossierEtablissement(mainManager, Detaillee));

            if (Detaillee)
            {
                this.Report.DataSources.Add(new ReportDataSource("FicheDossier", _resumeDossier[0].EtablissementPrincipal));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierAdresse", _resumeDossier[0].EtablissementPrincipal.Adresse));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierConvention", _resumeDossier[0].ConventionCollective));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierApe", _resumeDossier[0].EtablissementPrincipal.Ape));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierBanque", _resumeDossier[0].EtablissementPrincipal.Banques));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierContact", _resumeDossier[0].Contact));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierContactAdresse", _resumeDossier[0].Contact.Adresse));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierUrssaf", _resumeDossier[0].EtablissementPrincipal.AffiliationSecuriteSociale));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierParametres", _resumeDossier[0].EtablissementPrincipal.EtablissementParametres));
                this.Report.DataSources.Add(new ReportDataSource("FicheDossierContratParticulier", _resumeDossier[0].EtablissementPrincipal.ContratParticulier));

                // Every parameter is rebuilt because SetParameters receives the whole list:
                // FicheDossier takes the Verification value and each other parameter is given back
                // its current values.
                var parameters = new List<ReportParameter>();

                foreach (var rpi in Report.GetParameters())
                {
                    if (rpi.Name == "FicheDossier")
                    {
                        parameters.Add(new ReportParameter(rpi.Name, _resumeDossier[0].Verification));
                    }
                    else
                    {
                        // ReportParameter takes a string array, so the values are copied out; for
                        // example, a parameter holding "A" and "B" becomes a string[2] with the
                        // same order.
                        var val = new string[rpi.Values.Count];
                        rpi.Values.CopyTo(val, 0);

                        parameters.Add(new ReportParameter(rpi.Name, val));
                    }
                }

                Report.SetParameters(parameters);
            }
            else
            {
                // The summary layout binds the one-element list, giving one row per dossier.
                this.Report.DataSources.Add(new ReportDataSource("ResumeDossierEtablissement", _resumeDossier));
            }

        }

        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            if (Detaillee)
            {
                Report.LoadSubreportDefinition("FicheDossierTauxAT", ListeRapports.GetReportDefinition(ListeRapports.EditionFicheDossierTauxATNomRapport));
                Report.LoadSubreportDefinition("FicheDossierTauxOrganismes", ListeRapports.GetReportDefinition(ListeRapports.EditionFicheDossierTauxOrganismesNomRapport));
                Report.LoadSubreportDefinition("FicheElements", ListeRapports.GetReportDefinition(ListeRapports.EditionFicheElementsNomRapport));
                Report.LoadSubreportDefinition("FicheSalarieEntete", ListeRapports.GetReportDefinition(ListeRapports.EditionFicheSalarieEnteteNomRapport));
                Report.LoadSubreportDefinition("FicheSalarieContenu", ListeRapports.GetReportDefinition(ListeRapports.EditionFicheSalarieContenuNomRapport));
            }
            else
            {
                Report.LoadSubreportDefinition("ResumeSalaries", ListeRapports.GetReportDefinition(ListeRapports.EditionResumeSalariesNomRapport));
                Report.LoadSubreportDefinition("ResumeDonnees", ListeRapports.GetReportDefinition(ListeRapports.EditionResumeDonneesNomRapport));
            }
			// The handler is attached after the definitions are loaded, so it supplies data for
			// every subreport listed above.
			Report.SubreportProcessing += SubReportProcessing;
        }

		protected override void AddDataSource(SubreportProcessingEventArgs e, string dsName, object ds)
		{
			e.DataSources.Add(new ReportDataSource(dsName, ds));
		}

		/// <summary>
		/// Binds to the subreport's first declared data set name, which fits subreports that use a
		/// single data set.
		/// </summary>
		void AddDataSource(SubreportProcessingEventArgs e, object ds)
		{
			AddDataSource(e, e.DataSourceNames[0], ds);
		}

        /// <summary>
        /// Returns the first value of the named parameter, or null when the subreport has no
        /// parameter of that name.
        /// </summary>
        string GetParameterValue(SubreportProcessingEventArgs e, string parameterName)
        {
            foreach (var pi in e.Parameters)
            {
                if (pi.Name == parameterName)
                    return pi.Values[0];
            }
            return null;
        }

		void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// Shared across the switch cases; each case that uses it first fills it from
			// FindResumeSalarie.
			List<ResumeDossierSalarie> salarie = null;
            switch (e.DataSourceNames[0])
			{
                case "FicheDossierTauxAT":
					AddDataSource(e, _resumeDossier[0].EtablissementPrincipal.TauxAT);
			        break;
                case "FicheDossierTauxOrganismes":
					AddDataSource(e, _resumeDossier[0].TauxOrganismes);
			        break;
                case "FicheElements":
                    // TypeRapport chooses the list. A type other than the three listed adds no
                    // data source.
                    string type = GetParameterValue(e, "TypeRapport");
                    if (type == "TauxRetraiteApprenti")
                    {
                        AddDataSource(e, _resumeDossier[0].TauxApprentis);
                    }
                    else if (type == "Specificites")
                    {
                        AddDataSource(e, _resumeDossier[0].Specificites);
                    }
                    else if (type == "Salarie")
                    {
                        salarie = _resumeDossier[0].FindResumeSalarie(GetParameterValue(e, "CodeSalarie"));
                        // Data is added only when exactly one employee matches the code. Zero or
                        // several matches leave the subreport with no data source.
                        if (salarie.Count == 1)
                        {
                            AddDataSource(e, salarie[0].Elements);
                        }
                    }
                    break;
                case "FicheSalarieEntete":
                    salarie = _resumeDossier[0].FindResumeSalarie(GetParameterValue(e, "CodeSalarie"));
                    // With no single match, for example no CodeSalarie, the header falls back to
                    // listing every employee of the dossier.
                    if (salarie.Count == 1)
                    {
                        AddDataSource(e, salarie);
                    }
                    else
                    {
                        AddDataSource(e, _resumeDossier[0].ResumeSalaries);
                    }
			        break;
				case "FicheSalarieContenu":
					salarie = _resumeDossier[0].FindResumeSalarie(GetParameterValue(e, "CodeSalarie"));
					if (salarie.Count == 1)
					{
						AddDataSource(e, salarie[0].Salarie);
						// This subreport uses several data sets. The first is bound by position
						// and the rest by name, each from the matched employee's single item.
						AddDataSource(e, "FicheSalariePoste",
						              salarie[0].Salarie.SalariePoste.SingleItem);
						AddDataSource(e, "FicheSalariePosteParametres",
						              salarie[0].Salarie.SalariePoste.SingleItem.SalariePosteParametres.SingleItem);
						AddDataSource(e, "FicheSalarieAdresse",
						              salarie[0].Salarie.Adresse.SingleItem);
                        AddDataSource(e, "FicheSalarieBanque",
                                      salarie[0].Salarie.SalarieBanquePrincipale.SingleItem);
						AddDataSource(e, "FicheDossierSalarie",
						              salarie);
					}
			        break;
                case "ResumeDossierSalaries":
                    AddDataSource(e, _resumeDossier[0].ResumeSalaries);
			        break;
                case "ResumeDossierDonnees":
					// Reuses the type variable declared in the FicheElements case, which is in
					// scope for the whole switch.
					type = GetParameterValue(e, "TypeRapport");
					salarie = _resumeDossier[0].FindResumeSalarie(GetParameterValue(e, "CodeSalarie"));
					// A single matching employee gives that employee's lists; otherwise the lists
					// of the whole dossier are used. In both cases, "Elements" selects the element
					// list and any other type selects Donnees.
					if (salarie.Count == 1)
					{
						if (type == "Elements")
						{
							AddDataSource(e, salarie[0].ElementsModifies);
						}
						else
						{
							AddDataSource(e, salarie[0].Donnees);
						}
					}
					else
					{
						if (type == "Elements")
						{
							AddDataSource(e, _resumeDossier[0].Elements);
						}
						else
						{
							AddDataSource(e, _resumeDossier[0].Donnees);
						}
					}
			        break;
			}
		}
	}
}
