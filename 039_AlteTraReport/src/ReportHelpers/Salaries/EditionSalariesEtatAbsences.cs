/*
 * Builds the absence report for a date range. The constructor fills the report parameters for the
 * names the definition declares, then attaches one row per salarie event that overlaps the range.
 * ListeSalariesEtEvenements asks the salaries manager for the EtatAbsences selection over the same
 * dates and walks each salarie's poste events. It keeps those overlapping the range, bounds
 * included, and copies salarie and event fields into SalarieListeEvenements as text.
 * enTeteNonVisible reaches the report only as the "True" or "False" parameter.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;


namespace AlteTra.Report.ReportHelpers.Salaries
{
    internal class EditionSalariesEtatAbsences : Edition
    {
        private readonly List<SalarieListeEvenements> _listSalariesEvenementsEdition;

        internal EditionSalariesEtatAbsences(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, bool enTeteNonVisible)
            : base(ListeRapports.EditionSalariesEtatAbsencesNomRapport, "ESP")
        {
            _mainManager = mainManager;
            var listReport = new List<ReportParameter>();
            // Only parameter names matched below receive a value. Any other declared parameter is
            // left out of the list.
            foreach (var reportParameter in Report.GetParameters())
            {
                string libelleSociete = mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;

                if (reportParameter.Name == "Report_Parameter_LibelleSociete")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, libelleSociete));
                }

                if (reportParameter.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, enTeteNonVisible.ToString()));
                }

                // The label here starts with "Du", with a capital D.
                if( reportParameter.Name == "Report_Parameter_Periode")
                {
                     listReport.Add(new ReportParameter(reportParameter.Name, $"Du {new UbiDate(dateDebut)} au {new UbiDate(dateFin)}"));
                }

                // Without an active filter, an empty string is still sent so the parameter always
                // has a value.
                if (reportParameter.Name == "Report_Parameter_FiltreSalarie")
                {
                    var filtreSalaries = mainManager.SalariesManager.GetFiltreSalariesActif();
                    if(filtreSalaries != null && filtreSalaries.Actif)
                    {
                        listReport.Add(new ReportParameter(reportParameter.Name, filtreSalaries.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        listReport.Add(new ReportParameter(reportParameter.Name, ""));
                    }
                }
            }
            // Parameters are set before the data source is attached.
            Report.SetParameters(listReport);

            _listSalariesEvenementsEdition = ListeSalariesEtEvenements(mainManager, (UbiDate)dateDebut, (UbiDate)dateFin);

            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionSalariesEtatAbsences_DS, _listSalariesEvenementsEdition));
        }

        private List<SalarieListeEvenements> ListeSalariesEtEvenements(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            var listeSalarieEvenements = new List<SalarieListeEvenements>();

            // The manager receives the same dates, and the event test below filters again against
            // those bounds.
            var listeSalaries = mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.EtatAbsences, dateDebut, dateFin);
            foreach (ISalarie salarie in listeSalaries)
            {
                // Taken together, the three tests keep any event that overlaps the range. For a
                // period from the 1st to the 31st, an event from the 25th of the previous month to
                // the 3rd is kept by the second test. An event that ends exactly on dateDebut is
                // kept. An event that ends the day before dateDebut is dropped.
                foreach (var evenement in salarie.SalariePoste.Evenements)
                {
                    // An event is kept when its start or its end falls inside the period, bounds
                    // included. An event that begins before the period and ends after it is
                    // kept as well.
                    if ((evenement.DateDebut >= dateDebut && evenement.DateDebut <= dateFin) || (evenement.DateFin >= dateDebut && evenement.DateFin <= dateFin)
                        || (evenement.DateDebut <= dateDebut && evenement.DateFin >= dateFin))
                    {
                        var infoSalariesEvt = new SalarieListeEvenements
                        {
                            Matricule = salarie.Code,
                            NomPrenom = salarie.Nom + " " + salarie.Prenom,
                            Nature = evenement.NatureEvenement.Code,
                            Libelle = evenement.NatureEvenement.Libelle,
                            DateDebut = evenement.DateDebut.ToString(),
                            DateFin = evenement.DateFin.ToString(),
                            NbJours = evenement.NbJours.ToString(),
                            NbHeures = evenement.NbHeures.ToString()
                        };
                        // DateFinValidite, ApresMidi and Matin are assigned only when these checks
                        // pass. Otherwise they are left as the new object holds them.
                        if (evenement.DateValidite != null) infoSalariesEvt.DateFinValidite = evenement.DateValidite.ToString();
                        if (evenement.ApresMidi) infoSalariesEvt.ApresMidi = "Oui";
                        if (evenement.Matin) infoSalariesEvt.Matin = "Oui";

                        // One row per matching event. A salarie appears once for each overlapping
                        // event and not at all when none overlaps.
                        listeSalarieEvenements.Add(infoSalariesEvt);
                    }
                }
            }

            return listeSalarieEvenements;
        }
    }
}
