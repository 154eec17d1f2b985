/*
 * Builds the data for the DSN amounts analysis report, either as a grouped preview shown in the
 * report viewer with a subreport or as a flat list for an Excel export. The constructor first sets
 * the report parameters from the filter. It then turns each EditionAnalyseMontants element either
 * into one LigneExcel row per period (month, quarter, half-year or year), or into LigneRubrique
 * lines holding up to twelve amount columns inside EnteteRubrique groups. Preview groups are kept
 * in enteteRubriques so that the subreport callback, run later by the report engine, can return
 * the lines of the group whose start and end strings match its parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;
using Sage.Common.Tools.Log;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public partial class EditionFicheAnalyseMontantsDSN : EditionInReportViewer
    {

        /// <summary>
        /// Filter that drives every step; the parameter helpers called from the constructor read
        /// it, so it must be assigned before them.
        /// </summary>
        readonly AnalyseMontantDSNParametreFiltre _param;//edition

        /// <summary>
        /// Filled only for the Excel export, with one row per element and per period, then
        /// registered as a single data source.
        /// </summary>
        List<LigneExcel> _malistligneExcel = new List<LigneExcel>();
        List<EnteteRubrique> _listePrincipale = new List<EnteteRubrique>();
        List<LigneRubrique> _malistligne = new List<LigneRubrique>();

        /// <summary>
        /// Labels of the selected amount families. GetListeChoix appends to it, so it must be
        /// cleared before each rebuild.
        /// </summary>
        private readonly List<string> _listeChoix = new List<string>();

        /// <summary>
        /// Utilsé en cas de sous rapport aussi bien pour l'aperçu que pour l'excel
        /// <remarks>Contient des infos sur les lignes avec un découpage par période</remarks>
        /// </summary>
        private List<EnteteRubrique> enteteRubriques = new List<EnteteRubrique>();

        /// <summary>
        /// Constructeur
        /// </summary>
        internal EditionFicheAnalyseMontantsDSN(byte asyncProgress, LocalReport localReport, string titre,
                                                AnalyseMontantDSNParametreFiltre param,
                                                DSNPaieManager dsnPaieManager,
                                                IPaieMainManager paieMainManager,
                                                List<EditionAnalyseMontants> listeDSNs, EditionDADSUHelper.TypeExport typeExport,
                                                InfosLogicielPaie infosLogicielPaie,
                                                bool dejaBloque) : base(localReport,
            typeExport == EditionDADSUHelper.TypeExport.Xls
                ? ReportDesign.ListeRapports.EditionRapportAnalyseMontants_Excel
                : ReportDesign.ListeRapports.EditionRapportAnalyseMontants
            ,
                infosLogicielPaie, dejaBloque)
        {
            // Must happen before the AddParametre calls below, because Presentation, DernierBloc,
            // Salaries, Etablissement and MontantsSelectionnes all read _param.
            _param = param;

            // Paramètras
           
            AddParametre("Presentation", Presentation(_param)); // 0 -> Presentation Tous / 1 -> Presentation Société / 2 -> Presentation établissement / 3 -> Presentation salarié.
            AddParametre("DernierBloc", DernierBloc(_param)); // 0 : 1 er Bloc, 1 : 2 ème bloc, 2: 3 ème bloc.
            AddParametre("Titre", titre);
            AddParametre("TitreVue", "Aperçu vue " + param.TextPresentation);
            // The end is shown as the last day of DateFin's month, through the UbiDate conversion,
            // while the start is shown as a short date.
            AddParametre("Periode", "Période du " + _param.DateDebut.ToShortDateString() + " au " + ((UbiDate)_param.DateFin).EndOfMonth);

            AddParametre("Salaries", Salaries());
            AddParametre("Etablissement", Etablissement());
            AddParametre("Periodicite", "Périodicité : " + param.TextPeriodicite);

            AddParametre("MontantsSelectionnes", MontantsSelectionnes());

            // C'est le nom de l'éditeur du logiciel Paie
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));

            // Envois le DataSources à l'objet Report
            if (param.TextPresentation == "Salariés")
            {
                // In the employee view, elements whose NumeroRubrique contains the S21.G00.20 or
                // S21.G00.22 block are dropped. FindAll builds a new list, so the caller's list
                // keeps them.
                listeDSNs = listeDSNs.FindAll(item => !item.NumeroRubrique.Contains("S21.G00.20") && !item.NumeroRubrique.Contains("S21.G00.22"));
            }

            // Xls produces flat rows and Aucun produces grouped preview data; any other export
            // type adds no data source here.
            if (typeExport == EditionDADSUHelper.TypeExport.Xls)
            {
                foreach (var eltDsn in listeDSNs)
                {
                    PrepareBusinessObjectForExcel(eltDsn);
                }
                Report.DataSources.Add(new ReportDataSource(ReportDesign.ListeRapports.EditionRapportAnalyseMontants_DataSet_Excel, _malistligneExcel));                
            }
            else if (typeExport == EditionDADSUHelper.TypeExport.Aucun)
            {
                // Kept in the field, not only handed to the report, because GetLignesCotisation
                // searches it when the subreport asks for its lines.
                enteteRubriques = PrepareBusinessObjectPourAppercu(listeDSNs);
                Report.DataSources.Add(new ReportDataSource(ReportDesign.ListeRapports.EditionRapportAnalyseMontants_DataSet, enteteRubriques));
            }

            if (Cancelled) return;
        }

        /// <summary>
        /// The comparisons are exact and case-sensitive, so any text other than the three known
        /// labels falls back to "0".
        /// </summary>
        private String Presentation(AnalyseMontantDSNParametreFiltre param)
        {
            int i = 0;
            if (param.TextPresentation == "Société")
            {
                i = 1;
            }
            else if (param.TextPresentation == "Etablissement")
            {
                i = 2;
            }
            else if (param.TextPresentation == "Salariés")
            {
                i = 3;
            }

            return i.ToString();
        }

        /// <summary>
        /// Returns the index of the last 12-month block, counted from zero, as text. In monthly
        /// mode it is ceil(nbMois / 12) − 1, so 12 months give 0, 13 give 1 and 25 give 2.
        /// Quarterly uses the same formula but caps 2 down to 1. Every other periodicity gives 0. A
        /// month count of 0 would give −1.
        /// </summary>
        private String DernierBloc(AnalyseMontantDSNParametreFiltre param)
        {
            // Kept as a decimal because Math.Ceiling is applied to a decimal division; this avoids
            // the integer division that would round 13/12 down to 1.
            decimal i = new decimal();
            int nbMois = PaieCalendrierHelper.NbMois(UbiDate.FromNullableDateTime(_param.DateDebut), UbiDate.FromNullableDateTime(_param.DateFin));
            if (param.EstMensuel())
            {
                i = Math.Ceiling((decimal)nbMois / 12) - 1;
            }
            else if (param.EstTrimestriel())
            {
                i = Math.Ceiling((decimal)nbMois / 12) - 1;
                // In quarterly mode, 25 to 36 months would give 2; it is reported as 1.
                if (i == 2)
                {
                    i = 1;
                }

            }
            else
            {
                i = 0;
            }

            return i.ToString();
        }

        private String Salaries()
        {
            string result = "";
            // Both salary codes are needed to show a range; if either one is empty, the label says
            // "Tous".
            if (String.IsNullOrEmpty(_param.CodeSalarieDebut) || String.IsNullOrEmpty(_param.CodeSalarieFin))
            {
                result = "Salariés : Tous";
            }
            else
            {
                result = "Salariés : de " + _param.CodeSalarieDebut + " à " + _param.CodeSalarieFin;
            }

            return result;
        }

        private String Etablissement()
        {
            string result = "Etablissement : ";
            if (!String.IsNullOrEmpty(_param.TextListeCodeEtablissements))
            {
                result += _param.TextListeCodeEtablissements;
            }
            else
            {
                // Replaces the whole string rather than appending, so the label does not repeat
                // the prefix.
                result = "Etablissement : Tous";
            }
            return result;
        }

        private String MontantsSelectionnes()
        {
            // Without this clear, a second call would add every label again and change both the
            // count and the joined text.
            _listeChoix.Clear();
            string result = "Montants sélectionnés : ";
            GetListeChoix(_param);
            // Otherwise the labels are joined with ", " and the last one ends with "."; for
            // example, Cotisations and Fiscales give "Montants sélectionnés : Cotisations,
            // Fiscales.". With nothing selected, only the prefix remains.
            if (_listeChoix.Count == 4)
            {
                result += " Tous";
            }
            else
            {
                for (int i = 0; i < _listeChoix.Count; i++)
                {
                    if (i == _listeChoix.Count - 1)
                    {
                        result = result + _listeChoix[i] + ".";
                    }
                    else
                    {
                        result = result + _listeChoix[i] + ", ";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Appends in a fixed order (Cotisations, Rémuneration, Primes et indemnités, Fiscales,
        /// Autres), and that order sets the order of the report label.
        /// </summary>
        private List<string> GetListeChoix(AnalyseMontantDSNParametreFiltre param)
        {
            if (param.Cotisations)
            {
                _listeChoix.Add("Cotisations");
            }
            if (param.Remuneration)
            {
                _listeChoix.Add("Rémuneration");
            }
            if (param.Prime)
            {
                _listeChoix.Add("Primes et indemnités");
            }
            if (param.Fiscales)
            {
                _listeChoix.Add("Fiscales");
            }
            if (param.Autres)
            {
                _listeChoix.Add("Autres");
            }
            return _listeChoix;
        }

        /// <summary>
        /// Construit le dataset en grovupant les rubriques en fonction des périodes
        /// </summary>
        /// <param name="listeDSNs">Liste des éléments à traiter</param>
        /// <returns>La liste contenant les éléments aggrégés</returns>
        private List<EnteteRubrique> PrepareBusinessObjectPourAppercu(List<EditionAnalyseMontants> listeDSNs)
        {
            List<EnteteRubrique> listeSortie = new List<EnteteRubrique>();
            // Monthly mode produces one group per 12-month block. Quarterly, half-yearly and
            // yearly modes produce a single group spanning the whole filter period.
            if (_param.EstMensuel())
            {
                GetBusinessObjectForAppercuByMounth(listeDSNs, listeSortie);
            }
            else
            {
                listeSortie.Add(GetBusinessObjectForAppercuByTrimesterSmesterOrYear(listeDSNs));
            }

            return listeSortie;
        }

        /// <summary>
        /// Contruit la liste des éléments classés par Trimestre / Semestre / année
        /// </summary>
        /// <param name="listeDSNs">La liste des élements à grouper</param>
        /// <returns>la liste des elements aggrégés</returns>
        private EnteteRubrique GetBusinessObjectForAppercuByTrimesterSmesterOrYear(List<EditionAnalyseMontants> listeDSNs)
        {
            // Holds one line per element. The column count is capped at 12 quarters, 6 half-years
            // or 3 years, and it also stops once a column start passes DateFin.
            EnteteRubrique result = NewEnteteRubrique();

            decimal total;
            total = new decimal();
            foreach (var eltDsn in listeDSNs)
            {
                var element = NewLigneRubrique(eltDsn);
                if (_param.EstTrimestriel())
                {
                    var uniDateDebut = new UbiDate(_param.DateDebut);
                    var uniDateFin = new UbiDate(_param.DateFin);

                    // Reset for each element, so the line total covers only that element's own
                    // columns.
                    total = new decimal();
                    // Example: for January to June 2020, column 0 covers January to March with
                    // month offset 0, column 1 covers April to June with offset 3, and the next
                    // start, July, is past DateFin, so the loop stops.
                    for (int i = 0; i < 12 && PaieOutils.CompareNullableProperty(uniDateDebut, new UbiDate(_param.DateFin)) <= 0; i++)
                    {
                        uniDateFin = uniDateDebut.AddMonths(2);
                        // The amount getter takes a month offset from DateDebut, not a column
                        // number, hence i * 3.
                        element.MontantLigne[i] = eltDsn.GetMontantTrimestre(i * 3);
                        element.NomColmontantLigne[i] = GetNomColonne(uniDateDebut, uniDateFin);
                        total += element.MontantLigne[i];
                        // The next column starts in the month after this column's last month, so
                        // the columns never overlap.
                        uniDateDebut = uniDateFin.AddMonths(1);
                    }
                }

                if (_param.EstSemestriel())
                {
                    total = new decimal();
                    var uniDateDebut = new UbiDate(_param.DateDebut);
                    var uniDateFin = new UbiDate(_param.DateFin);
                    for (int i = 0; i < 6 && PaieOutils.CompareNullableProperty(uniDateDebut, new UbiDate(_param.DateFin)) <= 0; i++)
                    {
                        uniDateFin = uniDateDebut.AddMonths(5);
                        // Same scheme with six-month columns; the offset passed is i * 6 months.
                        element.MontantLigne[i] = eltDsn.GetMontantSemestre(i * 6);
                        element.NomColmontantLigne[i] = GetNomColonne(uniDateDebut, uniDateFin);
                        total += element.MontantLigne[i];
                        uniDateDebut = uniDateFin.AddMonths(1);
                    }
                }

                if (_param.EstAnnuel())
                {
                    total = new decimal();
                    var uniDateDebut = new UbiDate(_param.DateDebut);
                    for (int i = 0;
                         i < 3 && PaieOutils.CompareNullableProperty(uniDateDebut, new UbiDate(_param.DateFin)) <= 0;
                         i++)
                    {
                        var uniDateFin = uniDateDebut.AddMonths(11);
                        // Same scheme with twelve-month columns; the offset passed is i * 12
                        // months.
                        element.MontantLigne[i] = eltDsn.GetMontantAnnuel(i * 12);
                        element.NomColmontantLigne[i] = GetNomColonne(uniDateDebut, uniDateFin);
                        total += element.MontantLigne[i];
                        uniDateDebut = uniDateFin.AddMonths(1);
                    }
                }

                element.TotalmontantLigne0 = total;
                result.ListeDonneesLigne.Add(element);
            }

            return result;
        }

        /// <summary>
        /// Construit la liste d'objets classé par mois détaillés
        /// </summary>
        /// <param name="listeDSNs">la liste des elements</param>
        /// <param name="EnteteRubrique">la liste principale</param>
        private void GetBusinessObjectForAppercuByMounth(List<EditionAnalyseMontants> listeDSNs,
                                                         List<EnteteRubrique> EnteteRubrique)
        {
            // j is a month offset that steps by 12, so each pass builds one group of up to twelve
            // monthly columns. The group's start and end strings are what the subreport later
            // matches on.
            for (int j = 0; j <= PaieCalendrierHelper.NbMois(new UbiDate(_param.DateDebut), new UbiDate(_param.DateFin)); j = j + 12)
            {
                EnteteRubrique ligne = NewEnteteRubrique();

                ligne.DateDebutGroupe = _param.DateDebut.AddMonths(j).ToString();
                // The end string is DateDebut plus j + 12 months, so it is the first month of the
                // next block rather than the last month shown.
                ligne.DateFinGroupe = _param.DateDebut.AddMonths(j + 12).ToString();
                foreach (var element in listeDSNs)
                {
                    var ligneRubrique = NewLigneRubrique(element);
                    int i;
                    // Fills up to twelve columns and stops early once the month DateDebut + j + i
                    // passes DateFin, which leaves later columns of the final block empty.
                    for (i = 0; i < 12 && PaieOutils.CompareNullableProperty(new UbiDate(_param.DateDebut.AddMonths(j + i)), new UbiDate(_param.DateFin)) <= 0; i++)
                    {
                        // MontantMois is indexed by the absolute month offset from DateDebut, so a
                        // second block reads entries 12 to 23.
                        ligneRubrique.MontantLigne[i] = element.MontantMois[j + i];
                        // Monthly labels use the current culture, while GetNomColonne uses
                        // DadsuCultureInfo, so the two kinds of labels can be formatted
                        // differently.
                        ligneRubrique.NomColmontantLigne[i] = UpperFirstLetter(_param.DateDebut.AddMonths(j + i).ToString("MMM yyyy",
                                                                           CultureInfo.CurrentCulture.DateTimeFormat));
                        // The total is summed onto the source element itself and is not reset
                        // between blocks. As a result, the second block's line total covers months
                        // 1 to 24, not 13 to 24.
                        element.Total = element.Total + ligneRubrique.MontantLigne[i];
                    }

                    ligneRubrique.TotalmontantLigne0 = element.Total;
                    // The running total is cleared only after the block that starts at offset 24,
                    // once its line total has been copied.
                    if (j == 24)
                    {
                        element.Total = new decimal(0);
                    }
                    ligne.ListeDonneesLigne.Add(ligneRubrique);
                }
                EnteteRubrique.Add(ligne);
            }
        }

        /// <summary>
        /// Crée une ligne de Rubrique avec les informations de la ligne EditionAnalyseMontant
        /// </summary>
        /// <param name="editionAnalyseMontant">la ligneEditionAnalyseMontant</param>
        /// <returns>la ligne de rubbrique</returns>
        private static LigneRubrique NewLigneRubrique(EditionAnalyseMontants editionAnalyseMontant)
        {
            // Copies only the identifying fields; the caller fills the amount columns, their
            // labels and the total.
            var result = new LigneRubrique();
            result.CodeEtablissement = editionAnalyseMontant.CodeEtablissement;
            result.CodeSalarie = editionAnalyseMontant.CodeSalarie;
            result.NomRubriqueAvecEnumere = editionAnalyseMontant.NomRubriqueAvecEnumere;
            result.NomSalarie = editionAnalyseMontant.NomSalarie;
            result.PrenomSalarie = editionAnalyseMontant.PrenomSalarie;
            result.RaisonSociale = editionAnalyseMontant.RaisonSociale;
            result.TypeRubrique = editionAnalyseMontant.TypeRubrique;

            return result;
        }

        /// <summary>
        /// Crée un groupe de rubriques avec les informations courantes
        /// </summary>
        /// <returns>le groupe de rubrique</returns>
        private EnteteRubrique NewEnteteRubrique()
        {
            var result = new EnteteRubrique();
            result.ListeDonneesLigne = new List<LigneRubrique>();
            // The dates are stored as the default string form of the filter dates. The monthly
            // builder overwrites both, and GetLignesCotisation compares these strings as text.
            result.DateDebutGroupe = _param.DateDebut.ToString();
            result.DateFinGroupe = _param.DateFin.ToString();

            return result;
        }

        /// <summary>
        /// Remplie le dataset pour l'edition en excel
        /// </summary>
        /// <param name="eltDsn">l'élément</param>
        private void PrepareBusinessObjectForExcel(EditionAnalyseMontants eltDsn)
        {
            //MONTH
            if (eltDsn != null)
            {
                // A null element adds no rows. In monthly mode the rows also need MontantMois.
                if (_param.EstMensuel() && eltDsn.MontantMois != null)
                {
                    int i = 0;

                    // One row per month from DateDebut to DateFin. i counts the months and is
                    // passed as the offset to GetMontantMois.
                    for (var date = new UbiDate(_param.DateDebut); PaieOutils.CompareNullableProperty(date, new UbiDate(_param.DateFin)) <= 0; date = date.AddMonths(1))
                    {
                        var ligne = new LigneExcel();
                        ligne.DateString = UpperFirstLetter(date.ToString("MMM yyyy",
                                                            CultureInfo.CurrentCulture.DateTimeFormat));
                        ligne.NumeroRubrique = eltDsn.NumeroRubrique;
                        ligne.NomRubrique = eltDsn.NomRubrique;
                        ligne.Enumere = eltDsn.Enumere;
                        ligne.CodeEtablissement = eltDsn.CodeEtablissement;
                        ligne.RaisonSociale = eltDsn.RaisonSociale;
                        ligne.NomSalarie = eltDsn.NomSalarie;
                        ligne.PrenomSalarie = eltDsn.PrenomSalarie;
                        ligne.CodeSalarie = eltDsn.CodeSalarie;
                        ligne.NomRubriqueAvecEnumere = eltDsn.NomRubriqueAvecEnumere;
                        ligne.MontantLigne = eltDsn.GetMontantMois(i);
                        // Every row repeats the element's overall total, not a per-period total.
                        ligne.TotalmontantLigne = eltDsn.MontantTotal;

                        _malistligneExcel.Add(ligne);
                        i++;
                    }
                }
                else if (_param.EstTrimestriel())
                {
                    var date = new UbiDate(_param.DateDebut);
                    int i = 0;

                    while (PaieOutils.CompareNullableProperty(date, new UbiDate(_param.DateFin)) <= 0)
                    {
                        // A full quarter ends two months after its start. When NbMois reports
                        // fewer than three remaining months, the last period is shortened to end
                        // NbMois − 1 months after its start.
                        var df = PaieCalendrierHelper.NbMois(date, new UbiDate(_param.DateFin)) >= 3
                            ? date.AddMonths(2)
                            : date.AddMonths(PaieCalendrierHelper.NbMois(date, new UbiDate(_param.DateFin)) - 1);

                        var ligne = new LigneExcel();
                        ligne.DateString = GetNomColonne(date, df);
                        ligne.NumeroRubrique = eltDsn.NumeroRubrique;
                        ligne.NomRubrique = eltDsn.NomRubrique;
                        ligne.Enumere = eltDsn.Enumere;
                        ligne.CodeEtablissement = eltDsn.CodeEtablissement;
                        ligne.RaisonSociale = eltDsn.RaisonSociale;
                        ligne.NomSalarie = eltDsn.NomSalarie;
                        ligne.PrenomSalarie = eltDsn.PrenomSalarie;
                        ligne.CodeSalarie = eltDsn.CodeSalarie;
                        ligne.NomRubriqueAvecEnumere = eltDsn.NomRubriqueAvecEnumere;
                        ligne.MontantLigne = eltDsn.GetMontantTrimestre(i);
                        ligne.TotalmontantLigne = eltDsn.MontantTotal;

                        _malistligneExcel.Add(ligne);

                        date = df.AddMonths(1);
                        // i is a month offset from DateDebut, so it moves three months per
                        // quarter, in step with date.
                        i = i + 3;
                    }
                }

                else if (_param.EstSemestriel())
                {
                    var date = new UbiDate(_param.DateDebut);
                    int i = 0;

                    while (PaieOutils.CompareNullableProperty(date, new UbiDate(_param.DateFin)) <= 0)
                    {
                        // Same rule with six-month periods: a full half-year ends five months
                        // after its start, otherwise the period is cut to the remaining months.
                        var df = PaieCalendrierHelper.NbMois(date, new UbiDate(_param.DateFin)) >= 6
                            ? date.AddMonths(5)
                            : date.AddMonths(PaieCalendrierHelper.NbMois(date, new UbiDate(_param.DateFin)) -
                                             1);

                        var ligne = new LigneExcel();
                        ligne.DateString = GetNomColonne(date, df);
                        ligne.NumeroRubrique = eltDsn.NumeroRubrique;
                        ligne.NomRubrique = eltDsn.NomRubrique;
                        ligne.Enumere = eltDsn.Enumere;
                        ligne.CodeEtablissement = eltDsn.CodeEtablissement;
                        ligne.RaisonSociale = eltDsn.RaisonSociale;
                        ligne.NomSalarie = eltDsn.NomSalarie;
                        ligne.PrenomSalarie = eltDsn.PrenomSalarie;
                        ligne.CodeSalarie = eltDsn.CodeSalarie;
                        ligne.NomRubriqueAvecEnumere = eltDsn.NomRubriqueAvecEnumere;
                        ligne.MontantLigne = eltDsn.GetMontantSemestre(i);
                        ligne.TotalmontantLigne = eltDsn.MontantTotal;

                        _malistligneExcel.Add(ligne);

                        date = df.AddMonths(1);
                        // The month offset moves by six, in step with date.
                        i = i + 6;
                    }
                }
                else if (_param.EstAnnuel())
                {
                    var date = new UbiDate(_param.DateDebut);

                    int i = 0;

                    while (PaieOutils.CompareNullableProperty(date, new UbiDate(_param.DateFin)) <= 0)
                    {
                        // Same rule with twelve-month periods: a full year ends eleven months
                        // after its start, otherwise the period is cut to the remaining months.
                        var df = PaieCalendrierHelper.NbMois(date, new UbiDate(_param.DateFin)) >= 12
                            ? date.AddMonths(11)
                            : date.AddMonths(PaieCalendrierHelper.NbMois(date, new UbiDate(_param.DateFin)) -
                                             1);

                        var ligne = new LigneExcel();
                        ligne.DateString = GetNomColonne(date, df);
                        ligne.NumeroRubrique = eltDsn.NumeroRubrique;
                        ligne.NomRubrique = eltDsn.NomRubrique;
                        ligne.Enumere = eltDsn.Enumere;
                        ligne.CodeEtablissement = eltDsn.CodeEtablissement;
                        ligne.RaisonSociale = eltDsn.RaisonSociale;
                        ligne.NomSalarie = eltDsn.NomSalarie;
                        ligne.PrenomSalarie = eltDsn.PrenomSalarie;
                        ligne.CodeSalarie = eltDsn.CodeSalarie;
                        ligne.NomRubriqueAvecEnumere = eltDsn.NomRubriqueAvecEnumere;
                        ligne.MontantLigne = eltDsn.GetMontantAnnuel(i);
                        ligne.TotalmontantLigne = eltDsn.MontantTotal;

                        _malistligneExcel.Add(ligne);

                        date = df.AddMonths(1);
                        // The month offset moves by twelve, in step with date.
                        i = i + 12;
                    }
                }
            }
        }

        /// <summary>
        /// Retourne le nom des colonnes
        /// </summary>
        /// <param name="dateDebut">la date de début</param>
        /// <param name="dateFin">la date de fin</param>
        /// <returns>la chaine de colonnes</returns>
        string GetNomColonne(UbiDate dateDebut, UbiDate dateFin)
        {
            // Builds "Start - End" from the two months. When the start month equals DateFin, only
            // the start label is returned; this compares the start with DateFin, not with dateFin.
            return UpperFirstLetter(dateDebut.ToString("MMM yyyy", CultureInfoHelper.DadsuCultureInfo)) +
                   (PaieOutils.CompareNullableProperty(dateDebut, new UbiDate(_param.DateFin)) == 0
                       ? ""
                       : " - " +
                         UpperFirstLetter(dateFin.ToString("MMM yyyy", CultureInfoHelper.DadsuCultureInfo)));
        }

        /// <summary>
        /// Mets la première lettre de la chaine en majuscule
        /// </summary>
        /// <param name="chaine">la chaine à modifier</param>
        /// <returns>la chaine modifiée</returns>
        private string UpperFirstLetter(string chaine)
        {
            // Null or empty input gives an empty string. Otherwise only the first character is
            // uppercased, with char.ToUpper in the current culture, and the rest is left
            // unchanged.
            string result = string.Empty;
            if (String.IsNullOrEmpty(chaine))
            {
                return string.Empty;
            }
            result = char.ToUpper(chaine[0]) + chaine.Substring(1);
            return result;
        }
        #region Edition des sous rapports
        /// <summary>
        /// Ajoute les sous-rapports
        /// </summary>
        protected override void ChargeSousRapports()
        {
            // Registers the subreport definition and subscribes SubReportProcessing. Each call
            // adds one more subscription.
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ReportDesign.ListeRapports.EditionRapportAnalyseMontants_SousRapport_DS, ReportDesign.ListeRapports.GetReportDefinition(ReportDesign.ListeRapports.EditionRapportAnalyseMontants_SousRapport_Fichier));
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Ajoute le jeu de donnees du sous-Rapport
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The subreport parameters at positions 4 and 5 are read as the group's start and end
            // strings, so changing the subreport's parameter order breaks the lookup.
            e.DataSources.Add(new ReportDataSource(ReportDesign.ListeRapports.EditionRapportAnalyseMontantsLignes_DataSet, GetLignesCotisation(e.Parameters[4].Values[0], e.Parameters[5].Values[0])));
        }

        /// <summary>
        /// Returns the lines of the first stored group whose start and end strings both match the
        /// arguments exactly. If no group matches, it returns an empty list.
        /// </summary>
        private IEnumerable GetLignesCotisation(string dateDebut, string dateFin)
        {
            var listeCotisation = new List<LigneRubrique>();
            foreach (var eltDsn in enteteRubriques)
            {
                // The text must equal the strings stored by NewEnteteRubrique or by the monthly
                // builder, so the subreport must pass back the same formatting.
                if (eltDsn.DateDebutGroupe.CompareTo(dateDebut) == 0 && eltDsn.DateFinGroupe.CompareTo(dateFin) == 0)
                {
                    listeCotisation = eltDsn.ListeDonneesLigne;
                    break;
                }
            }
            return listeCotisation;
        }

        #endregion


    }
}
