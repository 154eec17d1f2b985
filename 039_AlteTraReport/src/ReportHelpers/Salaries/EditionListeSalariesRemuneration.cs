/*
 * Produces the remuneration report for a date range, in one of two layouts chosen by
 * ficheDetaillee. The constructor first sets the report parameters through RemplirParametres, then
 * fetches the salaries selected for RecapitulatifRemuneration over the range. In the summary
 * layout each salarie fills one ListeSalariesValeursBindingDto that covers the whole range. In the
 * detailed layout ListePeriodesDecoupe cuts the range into month-ending periods, and
 * DataSourceForRepport computes eight values per salarie and period. The per-salarie records
 * become the main data source, and SubReportProcessing serves each salarie's lines to the
 * sub-report loaded in ChargeSousRapports, found by code through TrouveListeLigneRapport.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    internal class EditionListeSalariesRemuneration : Edition
    {
        /// <summary>
        /// Filled only in the summary layout, so it stays null when ficheDetaillee is true.
        /// </summary>
        private readonly List<ListeSalariesValeursBindingDto> _listSalariesEdition;
        /// <summary>
        /// Filled only in the detailed layout. SubReportProcessing reads it, so it has to be
        /// complete before the report renders its sub-reports.
        /// </summary>
        private readonly UbiList<SalarieForEtatRemuneration> _listeSalariesFicheDetaillee;

        /// <summary>
        /// One record of the detailed layout's main data source. CodeSalarie is the key that
        /// TrouveListeLigneRapport compares with the value the sub-report sends.
        /// </summary>
        private class SalarieForEtatRemuneration
        {
            public string CodeSalarie { get; set; }
            public string NomSalarie { get; set; }
            public string PrenomSalarie { get; set; }
            public UbiList<CumulsParMoisPourSalarie> ListeCumulsParMoisPourSalarie { get; set; }
        }

        /// <summary>
        /// One line of the detailed sub-report. MoisAnne holds the period label, and Valeur1 to
        /// Valeur8 hold the eight values computed for that period. The column captions are supplied
        /// separately through the parameters valeur1 to valeur8.
        /// </summary>
        private class CumulsParMoisPourSalarie
        {
            public string MoisAnne { get; set; }
            public decimal Valeur1 { get; set; }
            public decimal Valeur2 { get; set; }
            public decimal Valeur3 { get; set; }
            public decimal Valeur4 { get; set; }
            public decimal Valeur5 { get; set; }
            public decimal Valeur6 { get; set; }
            public decimal Valeur7 { get; set; }
            public decimal Valeur8 { get; set; }
        }

        /// <summary>
        /// A start and end pair produced by ListePeriodesDecoupe, used to compute one sub-report
        /// line.
        /// </summary>
        private class Periode
        {
            public Periode(UbiDate dateDebut, UbiDate dateFin)
            {
                DateDebut = dateDebut;
                DateFin = dateFin;
            }

            public UbiDate DateDebut { get; set; }
            public UbiDate DateFin { get; private set; }
        }

        /// <summary>
        /// Walks every parameter the report definition declares and adds a value only for the names
        /// it recognises. A declared name that none of the branches below matches gets no entry in
        /// the returned list. Each recognised name matches exactly one branch, so a parameter never
        /// receives two values. The method also stores mainManager in _mainManager.
        /// </summary>
        private List<ReportParameter> RemplirParametres(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, bool enTeteNonVisible, bool ficheDetaillee)
        {
            _mainManager = mainManager;
            var listReport = new List<ReportParameter>();
            foreach (var reportParameter in Report.GetParameters())
            {
                // This chain is read on every pass, so a null link in
                // DossierManager.Societe.EtablissementPrincipal throws as soon as the definition
                // declares any parameter.
                string libelleSociete = mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale;

                if (reportParameter.Name == "Report_Parameter_LibelleSociete")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, libelleSociete));
                }

                if (reportParameter.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    // bool.ToString yields "True" or "False", which is the text the report
                    // receives.
                    listReport.Add(new ReportParameter(reportParameter.Name, enTeteNonVisible.ToString()));
                }

                if (reportParameter.Name == "Report_Parameter_TitreReport")
                {
                    // The title follows the layout: the summary title when ficheDetaillee is
                    // false, the detailed title otherwise.
                    if (!ficheDetaillee)
                    {
                        listReport.Add(new ReportParameter(reportParameter.Name, "Récapitulatif des rémunérations"));
                    }
                    else
                    {
                        listReport.Add(new ReportParameter(reportParameter.Name, "Etat détaillé des rémunérations"));
                    }
                }

                if (reportParameter.Name == "Report_Parameter_Periode")
                {
                    // Both bounds are formatted through UbiDate's string form.
                    listReport.Add(new ReportParameter(reportParameter.Name, $"du {new UbiDate(dateDebut)} au {new UbiDate(dateFin)}"));
                }

                if (reportParameter.Name == "Report_Parameter_valeur1")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Brut"));
                }

                if (reportParameter.Name == "Report_Parameter_valeur2")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Brut Abat."));
                }

                if (reportParameter.Name == "Report_Parameter_valeur3")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Tranche A"));
                }

                if (reportParameter.Name == "Report_Parameter_valeur4")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Tranche B"));
                }

                if (reportParameter.Name == "Report_Parameter_valeur5")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Gains"));
                }

                if (reportParameter.Name == "Report_Parameter_valeur6")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Retenues"));
                }

                if (reportParameter.Name == "Report_Parameter_valeur7")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Net Impos."));
                }

                if (reportParameter.Name == "Report_Parameter_valeur8")
                {
                    listReport.Add(new ReportParameter(reportParameter.Name, "Net à Payer"));
                }

                // When no active filter exists, an empty string is still sent so the parameter
                // always receives a value.
                if (reportParameter.Name == "Report_Parameter_FiltreSalarie")
                {
                    var filtreSalaries = mainManager.SalariesManager.GetFiltreSalariesActif();
                    if (filtreSalaries != null && filtreSalaries.Actif)
                    {
                        // The filter description may contain "&nbsp;" entities, which are turned
                        // into plain spaces before they reach the report.
                        listReport.Add(new ReportParameter(reportParameter.Name, filtreSalaries.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        listReport.Add(new ReportParameter(reportParameter.Name, ""));
                    }
                }
            }

            return listReport;
        }
        
        /// <summary>
        /// Contructeur de la classe EditionListeSalariesRemuneration.
        /// </summary>
        /// <param name="MainManager">The main manager.</param>
        internal EditionListeSalariesRemuneration(IPaieMainManager MainManager, DateTime dateDebut, DateTime dateFin, bool enTeteNonVisible, bool ficheDetaillee)
            : base(ficheDetaillee ? ListeRapports.EditionRemunerationDetailleeEnteteNomRapport : ListeRapports.EditionSalarieValeursNomRapport, "ESP")
        {
            _mainManager = MainManager;
            // Parameter values are derived from the names the loaded definition declares, and they
            // are set before any data source is attached.
            var args = RemplirParametres(_mainManager, dateDebut, dateFin, enTeteNonVisible, ficheDetaillee);
            Report.SetParameters(args);

            // The same salarie selection feeds both layouts. Only the processing that follows
            // differs.
            var listeSalaries = _mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.RecapitulatifRemuneration, (UbiDate)dateDebut, (UbiDate)dateFin);

            // Summary layout: each salarie fills one edition over the whole range. The early
            // return means no sub-report handler is attached in this layout.
            if (!ficheDetaillee)
            {
                //on prépare la  list<ListeSalariesValeursBindingDto>
                _listSalariesEdition = new List<ListeSalariesValeursBindingDto>();
                foreach (var salar in listeSalaries)
                {
                    // A fresh edition per salarie, so values never carry over from one salarie to
                    // the next.
                    var edition = PaieDtos.Salaries.Editions.NewListeSalariesValeurs(this, _mainManager);
                    salar.InitialiseEditionRemuneration(edition, (UbiDate)dateDebut, (UbiDate)dateFin);
                    var sal = new ListeSalariesValeursBindingDto(edition);
                    _listSalariesEdition.Add(sal);
                }
                Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionSalarieValeurs_DS, _listSalariesEdition));
                return;
            }

            // Computed once and shared by every salarie, so all salaries get the same periods in
            // the same order.
            var uniteTempsPeriodes = ListePeriodesDecoupe((UbiDate)dateDebut, (UbiDate)dateFin);

            _listeSalariesFicheDetaillee = new UbiList<SalarieForEtatRemuneration>();
            // Each salarie is turned into a record holding one line per period.
            foreach (var salarie in listeSalaries)
            {
                var salarieForEtatRemuneration = DataSourceForRepport(salarie, uniteTempsPeriodes);

                // on ne prend dans la liste des ficheRemuneration (donc des salariès à editer), seulement ceux qui memorisent des cumuls sur la periode
                if (salarieForEtatRemuneration.ListeCumulsParMoisPourSalarie.Count > 0)
                {
                    _listeSalariesFicheDetaillee.Add(salarieForEtatRemuneration);
                }
            }

            Report.DataSources.Add(new ReportDataSource(ListeRapports.EditionRemunerationDetailleeEntete_DS, _listeSalariesFicheDetaillee));

            // The handler is attached only in the detailed layout. The report raises this event
            // each time it needs a sub-report's data.
            Report.SubreportProcessing += SubReportProcessing;
        }

        protected override void ChargeSousRapports()
        {
            // The name "EtatRemunerationDetailleeLignes" must match the sub-report name used in
            // the main report definition.
            Report.LoadSubreportDefinition("EtatRemunerationDetailleeLignes", ListeRapports.GetReportDefinition(ListeRapports.EditionRemunerationDetailleeNomRapport));
        }

        private void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The first value of the first sub-report parameter is taken as the salarie code. A
            // code with no matching record yields an empty list, so that sub-report shows no
            // lines.
            e.DataSources.Add(new ReportDataSource(ListeRapports.EditionRemunerationDetaillee_DS, TrouveListeLigneRapport(e.Parameters[0].Values[0])));
        }

        /// <summary>
        /// For each period a new edition is filled for that period alone, and its eight values are
        /// copied into a line. A salarie with three periods therefore gets three lines, in period
        /// order.
        /// </summary>
        private SalarieForEtatRemuneration DataSourceForRepport(ISalarie salarie, UbiList<Periode> listePeriodes)
        {
            var salarieForEtatRemuneration = new SalarieForEtatRemuneration();
            salarieForEtatRemuneration.CodeSalarie = salarie.Code;
            salarieForEtatRemuneration.NomSalarie = salarie.Nom;
            salarieForEtatRemuneration.PrenomSalarie = salarie.Prenom;

            var listeCumulsParMoisPourSalarie = new UbiList<CumulsParMoisPourSalarie>();

            foreach (var periode in listePeriodes)
            {
                var ligneRapport = new CumulsParMoisPourSalarie();
                var edition = PaieDtos.Salaries.Editions.NewListeSalariesValeurs(this, _mainManager);
                salarie.InitialiseEditionRemuneration(edition, periode.DateDebut, periode.DateFin);

                // string.Concat uses each UbiDate's string form, which gives the label "Du <début>
                // au <fin>".
                ligneRapport.MoisAnne = string.Concat("Du ", periode.DateDebut, " au ", periode.DateFin);
                ligneRapport.Valeur1 = edition.Valeur1;
                ligneRapport.Valeur2 = edition.Valeur2;
                ligneRapport.Valeur3 = edition.Valeur3;
                ligneRapport.Valeur4 = edition.Valeur4;
                ligneRapport.Valeur5 = edition.Valeur5;
                ligneRapport.Valeur6 = edition.Valeur6;
                ligneRapport.Valeur7 = edition.Valeur7;
                ligneRapport.Valeur8 = edition.Valeur8;

                listeCumulsParMoisPourSalarie.Add(ligneRapport);
            }

            salarieForEtatRemuneration.ListeCumulsParMoisPourSalarie = listeCumulsParMoisPourSalarie;
            return salarieForEtatRemuneration;
        }

        /// <summary>
        /// Linear search over _listeSalariesFicheDetaillee. The first record with an equal code
        /// wins. When nothing matches, the empty list created at the start is returned.
        /// </summary>
        private UbiList<CumulsParMoisPourSalarie> TrouveListeLigneRapport(string codeSalarie)
        {
            //selon code salarie trouve seulemenet la liste résultat des mois qui compose l'etat
            UbiList<CumulsParMoisPourSalarie> listeLignesRapport = new UbiList<CumulsParMoisPourSalarie>();
            foreach (var salaEtat in _listeSalariesFicheDetaillee)
            {
                if (salaEtat.CodeSalarie != codeSalarie) continue;
                listeLignesRapport = salaEtat.ListeCumulsParMoisPourSalarie;
                break;
            }
            return listeLignesRapport;
        }

        /// <summary>
        /// Cuts the range into consecutive pieces. Each piece ends at the EndOfMonth of its own
        /// start, and the next piece starts the following day. For example, a start on the 15th of
        /// a 31-day month and an end on the last day of the second month after it give three
        /// pieces: the 15th to the 31st, then each of the two whole months. After the third piece
        /// the next start falls past dateFin and the loop stops. Equal bounds give an empty list.
        /// </summary>
        private UbiList<Periode> ListePeriodesDecoupe(UbiDate dateDebut, UbiDate dateFin)
        {
            var debPeriode = dateDebut;
            UbiDate finPeriode;
            var uniteTempsPeriodes = new UbiList<Periode>();

            while (debPeriode < dateFin)
            {
                finPeriode = debPeriode.EndOfMonth;
                uniteTempsPeriodes.Add(new Periode(debPeriode, finPeriode));

                debPeriode = finPeriode.AddDays(1);
            }

            return uniteTempsPeriodes;
        }

    }
}
