/*
 * Builds the data behind a DUCS contribution detail report, either as flat rows for a spreadsheet
 * export or as grouped blocks for an on-screen preview with sub-reports. The constructor picks the
 * report file and branch from the export type, then routes by periodicity to a Prepare or
 * CreateListe builder. Each builder copies fields from aggregated contribution lines and their
 * payslip details into DetailMontantsDucsBO rows. For the preview,
 * InitDatesDebutsAndDateFinsRapport must run first, because it sets the group end fields the
 * monthly builder splits on. Running totals are written back onto the source lines and details, so
 * later groups continue earlier ones.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Report edition shown in a report viewer. The constructor registers the parameters and the
    /// main data source. After that, the sub-report event serves each preview block's detail lines
    /// on demand, reading the preview list stored in a field.
    /// </summary>
    public class EditionFicheDetailMonatantDucs : EditionInReportViewer
    {
        /// <summary>
        /// Periodicity labels compared with the periodicite argument in every switch. Matching is
        /// exact and case-sensitive. Any other value goes to the default (month-by-month) branches,
        /// or to no branch at all in PrepareBusinessObjectPourAppercu.
        /// </summary>
        const string _mensuelle = "Mensuelle";
        const string _trimestrielle = "Trimestrielle";
        const string _semestrielle = "Semestrielle";
        const string _annuelle = "Annuelle";
        /// <summary>
        /// Column kinds passed to GetMontantByPeriode as typeColonne and reused as the TypeMontant
        /// labels. In GetMontantByPeriode, any value other than _assiette selects the cotisation
        /// amount.
        /// </summary>
        const string _assiette = "Assiette";
        const string _cotisation = "Cotisation";
        /// <summary>
        /// Ends of up to three consecutive twelve-month groups used by the monthly preview, set by
        /// InitDatesDebutsAndDateFinsRapport. Groups beyond the number needed are never assigned
        /// and stay null. That null test is how PrepareBusinessObjectPourAppercu and
        /// CreateListeForRapportMensuelle tell how many groups exist.
        /// </summary>
        UbiDate _dateFinGroupe1;
        UbiDate _dateFinGroupe2;
        UbiDate _dateFinGroupe3;
        /// <summary>
        /// Flat rows bound to the main data source in the spreadsheet export. In the constructor
        /// the field is replaced by the list each builder returns.
        /// </summary>
        readonly List<DetailMontantsDucsBO> _detailMontantsDucsBO = new List<DetailMontantsDucsBO>();
        /// <summary>
        /// Preview blocks bound to the main data source when no export is requested. It is kept as
        /// a field because ReportSubReportProcessing searches it each time the viewer renders a
        /// sub-report, which happens after the constructor has returned.
        /// </summary>
        readonly List<DetailMontantsDucsBOForApercu> _detailMontantsDucsBOForAppercus = new List<DetailMontantsDucsBOForApercu>();

        /// <summary>
        /// The nested conditional in the base call chooses the report file: Xls gives the export
        /// definition, Aucun the preview definition, and any other export type an empty name. Only
        /// those two types reach a branch below that adds a data source.
        /// </summary>
        internal EditionFicheDetailMonatantDucs(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport,
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, PaieOutils.InfosLogicielPaie infosLogicielPaie, UbiDate dateDebutRapport,
             UbiDate dateFinRapport, string periodicite, List<LigneCotisationAgregee> lignesCotisationsAgregees, List<Etablissement> etablissements, string modeRegroupement,
             EditionDADSUHelper.TypeExport typeExport)
            : base(localReport,
            typeExport == EditionDADSUHelper.TypeExport.Xls ? ListeRapports.DSN_EditionDetailMontantsDucsExport_Fichier
            : typeExport == EditionDADSUHelper.TypeExport.Aucun ? ListeRapports.DSN_EditionDetailMontantsDucs_Fichier
            : string.Empty, infosLogicielPaie, dejaBloque)
        {
            // Title, editor name and periodicity are registered for both layouts before the
            // branch-specific parameters.
            AddParametre("Titre", titreRapport);
            AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
            AddParametre("Periodicite", periodicite);
            // Spreadsheet layout: one flat row per aggregated line, period and payslip detail. The
            // establishment codes and the period range are passed as header text.
            if (typeExport == EditionDADSUHelper.TypeExport.Xls)
            {
                AddParametre("Etablissements", GetCodesEtablissements(etablissements));
                AddParametre("Periodes", GetPeriodes(dateDebutRapport, dateFinRapport));
                // Mensuelle and any unrecognised periodicity fall to the default case, which emits
                // one row per calendar month. The other three cases group months into quarters,
                // half-years or years, each with its own builder.
                switch (periodicite)
                {
                    case _annuelle:
                        _detailMontantsDucsBO =
                            PrepareBusinessObjectDetailMontantsDucsBOByAnneeForExcel(lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, periodicite);
                        break;
                    case _semestrielle:
                        _detailMontantsDucsBO =
                            PrepareBusinessObjectDetailMontantsDucsBOBySemestreForExcel(lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, periodicite);
                        break;
                    case _trimestrielle:

                        _detailMontantsDucsBO =
                            PrepareBusinessObjectDetailMontantsDucsBOByTrimestreForExcel(lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, periodicite);
                        break;
                    default:
                        _detailMontantsDucsBO =
                            PrepareBusinessObjectDetailMontantsDucsBOForExcel(lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, periodicite);
                        break;
                }

                // The data source is added after the switch because each builder returns a new
                // list. Binding the field before the switch would bind the initial empty list
                // instead.
                Report.DataSources.Add(new ReportDataSource(ListeRapports.DSN_DetailMontantsDucs_DS, _detailMontantsDucsBO));
                // The report receives the flag as the text "true" or "false". It becomes true as
                // soon as one row carries a fraction number other than "fraction 11".
                AddParametre("EstAfficheFraction", EstAfficheFraction(_detailMontantsDucsBO) ? "true" : "false");
            }
            else if (typeExport == EditionDADSUHelper.TypeExport.Aucun)
            {
                // Preview layout. The month count returned here and the group end fields set here
                // are both inputs to PrepareBusinessObjectPourAppercu on the next lines, so this
                // call must come first.
                int nbrMois = InitDatesDebutsAndDateFinsRapport(dateDebutRapport, dateFinRapport);
                // The grouping mode is registered as a report parameter only in the preview
                // layout.
                AddParametre("ModeRegroupement", modeRegroupement);
                _detailMontantsDucsBOForAppercus = PrepareBusinessObjectPourAppercu(lignesCotisationsAgregees, dateDebutRapport, etablissements,
                _dateFinGroupe1, _dateFinGroupe2, _dateFinGroupe3, nbrMois, periodicite);
                // The main report binds the list of blocks. Each block's detail lines are supplied
                // later through the sub-report event rather than here.
                Report.DataSources.Add(new ReportDataSource(ListeRapports.DSN_DetailMontantsDucs_DS, _detailMontantsDucsBOForAppercus));
            }

            if (Cancelled)
                return;
        }


        /// <summary>
        /// Splits the report range into at most three twelve-month groups and returns the month
        /// count minus one. If NbMois counts both end months, January 2022 to June 2024 gives 30,
        /// so nbrMois is 29. Group 1 then ends December 2022 (start plus 11 months), group 2 ends
        /// December 2023 (start plus 23) and group 3 ends June 2024. Ranges of twelve months or
        /// less leave groups 2 and 3 null.
        /// </summary>
        int InitDatesDebutsAndDateFinsRapport(UbiDate dateDebutRapport, UbiDate dateFinRapport)
        {
            int nbrMois = PaieCalendrierHelper.NbMois(dateDebutRapport, dateFinRapport) - 1;
            // A value below 12 means the whole range fits in one group, which ends at the report
            // end itself.
            if (nbrMois < 12)
            {
                _dateFinGroupe1 = dateFinRapport;
            }
            else if (nbrMois >= 12 && nbrMois < 24)
            {
                // Two groups: the first ends eleven months after the report start, so it holds
                // twelve months, and the second runs from the next month to the report end.
                _dateFinGroupe1 = dateDebutRapport;
                _dateFinGroupe2 = dateFinRapport;
                _dateFinGroupe1 = _dateFinGroupe1.AddMonths(11);
            }
            else
            {
                // Three groups: the first two end at start plus 11 and plus 23 months. The third
                // runs from the twenty-fifth month up to the report end.
                _dateFinGroupe1 = dateDebutRapport;
                _dateFinGroupe2 = dateDebutRapport;
                _dateFinGroupe3 = dateFinRapport;
                _dateFinGroupe1 = _dateFinGroupe1.AddMonths(11);
                _dateFinGroupe2 = _dateFinGroupe2.AddMonths(23);
            }
            return nbrMois;
        }

        /// <summary>
        /// Returns true when at least one row's NumeroFraction differs from the literal "fraction
        /// 11"; a null fraction also counts as different. An empty list, or one where every row has
        /// that exact value, gives false. Used for the export parameter and for each monthly
        /// preview block.
        /// </summary>
        private bool EstAfficheFraction(List<DetailMontantsDucsBO> detailMontantsDucsBO)
        {
            if (detailMontantsDucsBO.Find(item => item.NumeroFraction != "fraction 11") != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the monthly export. For each aggregated line it walks month by month from the
        /// report start to the report end inclusive, and indice is the month position used for the
        /// line's per-month arrays. Each month yields one row carrying the first payslip detail,
        /// plus one extra row per further detail. A line with three details over a four-month range
        /// yields twelve rows.
        /// </summary>
        List<DetailMontantsDucsBO> PrepareBusinessObjectDetailMontantsDucsBOForExcel(List<LigneCotisationAgregee> ligneCotisationAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, string periodicite)
        {
            List<DetailMontantsDucsBO> result = new List<DetailMontantsDucsBO>();
            foreach (LigneCotisationAgregee ligneCotisationAgregee in ligneCotisationAgregees)
            {
                int indice = 0;
                // The comparison with <= 0 keeps the end month included. indice must stay aligned
                // with this loop; it is incremented once per month at the bottom of the body.
                for (UbiDate dateDebut = dateDebutRapport; PaieOutils.CompareNullableProperty(dateDebut, dateFinRapport) <= 0; dateDebut = dateDebut.AddMonths(1))
                {
                    DetailMontantsDucsBO ligneCotisation = new DetailMontantsDucsBO();

                    ligneCotisation.RaisonSociale = ligneCotisationAgregee.RaisonSociale;
                    ligneCotisation.CodeEtablissement = ligneCotisationAgregee.CodeEtablissement;
                    ligneCotisation.NumeroFraction = ligneCotisationAgregee.NumeroFraction;
                    ligneCotisation.SiretAffectation = ligneCotisationAgregee.SiretAffectation;
                    ligneCotisation.LibelleOPS = ligneCotisationAgregee.LibelleOPS;
                    ligneCotisation.LibelleCtp = ligneCotisationAgregee.CodeLibelleCtp;
                    ligneCotisation.QualifiantAssiette = ligneCotisationAgregee.QualifiantAssiette;
                    ligneCotisation.TauxAT = ligneCotisationAgregee.TauxATPourCle;
                    ligneCotisation.CodeInseeDeclaration = ligneCotisationAgregee.CodeInsee;
                    ligneCotisation.MoisDeclaration = string.Format("{0: MM/yyyy}", dateDebut);
                    // A null declaration date at this position means nothing was declared that
                    // month. The aggregate amounts stay null, the bordereau dates become empty
                    // strings, and the regularisation flag is not set for that row.
                    if (ligneCotisationAgregee.DatesDeclarations[indice] != null)
                    {
                        // Aggregate amounts are read at the month position indice from the line's
                        // full monthly arrays.
                        ligneCotisation.AssietteAgregeeDeclaration = LigneCotisationAgregee.GetMontant(indice, ligneCotisationAgregee.MontantsAssiettes);
                        ligneCotisation.CotisationAgregeeDeclaration = LigneCotisationAgregee.GetMontant(indice, ligneCotisationAgregee.MontantsCotisations);
                        ligneCotisation.DateDebutBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesDebutBordereaux[indice]);
                        ligneCotisation.DateFinBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesFinBordereaux[indice]);
                        // The flag is written at the month's own position, so a row built at
                        // indice 5 only has slot 5 set from the line.
                        ligneCotisation.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulByMois[indice];
                    }
                    else
                    {
                        ligneCotisation.AssietteAgregeeDeclaration = null;
                        ligneCotisation.CotisationAgregeeDeclaration = null;
                        ligneCotisation.DateDebutBordereau = string.Empty;
                        ligneCotisation.DateFinBordereau = string.Empty;
                    }
                    // The row is added before the employee fields are set. The later assignments
                    // still reach the listed row because DetailMontantsDucsBO is a class
                    // (EstAfficheFraction compares a Find result with null), so the list holds the
                    // same instance.
                    result.Add(ligneCotisation);
                    // The first payslip detail shares the aggregate row, so a line with one detail
                    // produces exactly one row per month. Its own assiette and cotisation come
                    // from the detail's monthly arrays at the same position.
                    if (ligneCotisationAgregee.Detail.Count > 0)
                    {
                        ligneCotisation.Matricule = ligneCotisationAgregee.Detail[0].CodeSalarie;
                        ligneCotisation.NomSalarie = ligneCotisationAgregee.Detail[0].NomSalarie;
                        ligneCotisation.PrenomSalarie = ligneCotisationAgregee.Detail[0].PrenomSalarie;
                        ligneCotisation.NumeroRubrique = ligneCotisationAgregee.Detail[0].CodeRubrique;
                        ligneCotisation.Assiette = LigneCotisationAgregee.GetMontant(indice, ligneCotisationAgregee.Detail[0]._montantsAssiettes);
                        ligneCotisation.Cotisation = LigneCotisationAgregee.GetMontant(indice, ligneCotisationAgregee.Detail[0]._montantsCotisations);
                    }

                    // Each further detail gets a copy of the aggregate fields and of this month's
                    // declaration amounts, so every spreadsheet row can be filtered on its own.
                    // The aggregate amounts are therefore repeated on each of these rows.
                    if (ligneCotisationAgregee.Detail.Count > 1)
                    {
                        for (int i = 1; i < ligneCotisationAgregee.Detail.Count; i++)
                        {
                            DetailMontantsDucsBO cotisationForExcel = new DetailMontantsDucsBO();
                            cotisationForExcel.RaisonSociale = ligneCotisation.RaisonSociale;
                            cotisationForExcel.CodeEtablissement = ligneCotisation.CodeEtablissement;
                            cotisationForExcel.NumeroFraction = ligneCotisation.NumeroFraction;
                            cotisationForExcel.SiretAffectation = ligneCotisation.SiretAffectation;
                            cotisationForExcel.LibelleOPS = ligneCotisation.LibelleOPS;
                            cotisationForExcel.LibelleCtp = ligneCotisation.LibelleCtp;
                            cotisationForExcel.QualifiantAssiette = ligneCotisation.QualifiantAssiette;
                            cotisationForExcel.TauxAT = ligneCotisation.TauxAT;
                            cotisationForExcel.CodeInseeDeclaration = ligneCotisation.CodeInseeDeclaration;
                            cotisationForExcel.MoisDeclaration = ligneCotisation.MoisDeclaration;
                            cotisationForExcel.DateDebutBordereau = ligneCotisation.DateDebutBordereau;
                            cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                            cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                            cotisationForExcel.AssietteAgregeeDeclaration = ligneCotisation.AssietteAgregeeDeclaration;
                            cotisationForExcel.CotisationAgregeeDeclaration = ligneCotisation.CotisationAgregeeDeclaration;
                            cotisationForExcel.Matricule = ligneCotisationAgregee.Detail[i].CodeSalarie;
                            cotisationForExcel.NomSalarie = ligneCotisationAgregee.Detail[i].NomSalarie;
                            cotisationForExcel.PrenomSalarie = ligneCotisationAgregee.Detail[i].PrenomSalarie;
                            cotisationForExcel.NumeroRubrique = ligneCotisationAgregee.Detail[i].CodeRubrique;
                            cotisationForExcel.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulByMois[indice];
                            cotisationForExcel.Assiette = LigneCotisationAgregee.GetMontant(indice, ligneCotisationAgregee.Detail[i]._montantsAssiettes);
                            cotisationForExcel.Cotisation = LigneCotisationAgregee.GetMontant(indice, ligneCotisationAgregee.Detail[i]._montantsCotisations);

                            result.Add(cotisationForExcel);
                        }
                    }

                    indice++;
                }
            }
            return result;
        }
        /// <summary>
        /// Same row shape as the monthly export, but each step covers up to three months. If NbMois
        /// counts both end months, January to August gives three periods: January–March, April–June
        /// and July–August. These have indice 0, 1 and 2, which select the Trimestre0 to Trimestre2
        /// amounts.
        /// </summary>
        List<DetailMontantsDucsBO> PrepareBusinessObjectDetailMontantsDucsBOByTrimestreForExcel(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, string periodicite)
        {
            List<DetailMontantsDucsBO> result = new List<DetailMontantsDucsBO>();
            foreach (LigneCotisationAgregee ligneCotisationAgregee in _lignesCotisationsAgregees)
            {
                UbiDate dateDebut = dateDebutRapport;
                int indice = 0;
                while (PaieOutils.CompareNullableProperty(dateDebut, dateFinRapport) <= 0)
                {
                    // The last period is cut at the report end. When fewer than three months
                    // remain, the end is the start plus the remaining count minus one; with two
                    // months left, that is start plus one.
                    UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) >= 3 ? dateDebut.AddMonths(2) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) - 1);
                    DetailMontantsDucsBO ligneCotisation = new DetailMontantsDucsBO();
                    ligneCotisation.RaisonSociale = ligneCotisationAgregee.RaisonSociale;
                    ligneCotisation.CodeEtablissement = ligneCotisationAgregee.CodeEtablissement;
                    ligneCotisation.NumeroFraction = ligneCotisationAgregee.NumeroFraction;
                    ligneCotisation.SiretAffectation = ligneCotisationAgregee.SiretAffectation;
                    ligneCotisation.LibelleOPS = ligneCotisationAgregee.LibelleOPS;
                    ligneCotisation.LibelleCtp = ligneCotisationAgregee.CodeLibelleCtp;
                    ligneCotisation.QualifiantAssiette = ligneCotisationAgregee.QualifiantAssiette;
                    ligneCotisation.TauxAT = ligneCotisationAgregee.TauxATPourCle;
                    ligneCotisation.CodeInseeDeclaration = ligneCotisationAgregee.CodeInsee;
                    // The label shows the period's first and last month. It shows only the first
                    // month when the period starts exactly on the report end.
                    ligneCotisation.MoisDeclaration = GetNomColonnePeriode(dateDebut, dateFin, dateFinRapport);

                    // Aggregate amounts come from the named quarterly properties of the line, with
                    // isDetailCotisation true. The detail amounts below pass the detail and false
                    // instead. An indice above 11 yields null.
                    ligneCotisation.AssietteAgregeeDeclaration = GetMontantByPeriode(periodicite, indice, _assiette, ligneCotisationAgregee, null, true);
                    ligneCotisation.CotisationAgregeeDeclaration = GetMontantByPeriode(periodicite, indice, _cotisation, ligneCotisationAgregee, null, true);
                    // Regularisation flags come from the per-quarter array at the same indice as
                    // the amounts.
                    ligneCotisation.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulByTrimstre[indice];

                    result.Add(ligneCotisation);
                    // Bordereau dates always come from the first entry of the line's date arrays,
                    // whatever the period.
                    ligneCotisation.DateDebutBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesDebutBordereaux[0]);
                    ligneCotisation.DateFinBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesFinBordereaux[0]);
                    // Extra detail rows are built only inside this block. Each copies the
                    // aggregate fields and reads its own quarterly amounts at the same indice.
                    if (ligneCotisationAgregee.Detail.Count > 0)
                    {
                        ligneCotisation.Matricule = ligneCotisationAgregee.Detail[0].CodeSalarie;
                        ligneCotisation.NomSalarie = ligneCotisationAgregee.Detail[0].NomSalarie;
                        ligneCotisation.PrenomSalarie = ligneCotisationAgregee.Detail[0].PrenomSalarie;
                        ligneCotisation.NumeroRubrique = ligneCotisationAgregee.Detail[0].CodeRubrique;
                        ligneCotisation.Assiette = GetMontantByPeriode(periodicite, indice, _assiette, null, ligneCotisationAgregee.Detail[0], false);
                        ligneCotisation.Cotisation = GetMontantByPeriode(periodicite, indice, _cotisation, null, ligneCotisationAgregee.Detail[0], false);

                        if (ligneCotisationAgregee.Detail.Count > 1)
                        {
                            for (int i = 1; i < ligneCotisationAgregee.Detail.Count; i++)
                            {
                                DetailMontantsDucsBO cotisationForExcel = new DetailMontantsDucsBO();
                                cotisationForExcel.RaisonSociale = ligneCotisation.RaisonSociale;
                                cotisationForExcel.CodeEtablissement = ligneCotisationAgregee.CodeEtablissement;
                                cotisationForExcel.NumeroFraction = ligneCotisation.NumeroFraction;
                                cotisationForExcel.SiretAffectation = ligneCotisation.SiretAffectation;
                                cotisationForExcel.LibelleOPS = ligneCotisation.LibelleOPS;
                                cotisationForExcel.LibelleCtp = ligneCotisation.LibelleCtp;
                                cotisationForExcel.QualifiantAssiette = ligneCotisation.QualifiantAssiette;
                                cotisationForExcel.TauxAT = ligneCotisation.TauxAT;
                                cotisationForExcel.CodeInseeDeclaration = ligneCotisation.CodeInseeDeclaration;
                                cotisationForExcel.MoisDeclaration = ligneCotisation.MoisDeclaration;
                                cotisationForExcel.DateDebutBordereau = ligneCotisation.DateDebutBordereau;
                                cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                                cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                                cotisationForExcel.AssietteAgregeeDeclaration = ligneCotisation.AssietteAgregeeDeclaration;
                                cotisationForExcel.CotisationAgregeeDeclaration = ligneCotisation.CotisationAgregeeDeclaration;
                                cotisationForExcel.Matricule = ligneCotisationAgregee.Detail[i].CodeSalarie;
                                cotisationForExcel.NomSalarie = ligneCotisationAgregee.Detail[i].NomSalarie;
                                cotisationForExcel.PrenomSalarie = ligneCotisationAgregee.Detail[i].PrenomSalarie;
                                cotisationForExcel.NumeroRubrique = ligneCotisationAgregee.Detail[i].CodeRubrique;
                                cotisationForExcel.Assiette = GetMontantByPeriode(periodicite, indice, _assiette, null, ligneCotisationAgregee.Detail[i], false);
                                cotisationForExcel.Cotisation = GetMontantByPeriode(periodicite, indice, _cotisation, null, ligneCotisationAgregee.Detail[i], false);
                                cotisationForExcel.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulByTrimstre[indice];
                                result.Add(cotisationForExcel);
                            }
                        }
                    }
                    // The next period starts the month after this one ends, so periods never
                    // overlap. After a shortened last period, the new start is past the report end
                    // and the loop stops.
                    dateDebut = dateFin.AddMonths(1);
                    indice++;
                }
            }
            return result;
        }


        /// <summary>
        /// Half-year version of the quarterly export: each step takes six months or whatever
        /// remains, and indice picks the Semestre0 to Semestre5 properties. If NbMois counts both
        /// end months, a 14-month range starting in January gives three periods. They are
        /// January–June, July–December and January–February, with indice 0 to 2.
        /// </summary>
        List<DetailMontantsDucsBO> PrepareBusinessObjectDetailMontantsDucsBOBySemestreForExcel(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, string periodicite)
        {
            List<DetailMontantsDucsBO> result = new List<DetailMontantsDucsBO>();
            foreach (LigneCotisationAgregee ligneCotisationAgregee in _lignesCotisationsAgregees)
            {
                UbiDate dateDebut = dateDebutRapport;
                int indice = 0;
                while (PaieOutils.CompareNullableProperty(dateDebut, dateFinRapport) <= 0)
                {
                    // Six-month window, shortened on the last step so that it ends at the report
                    // end.
                    UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) >= 6 ? dateDebut.AddMonths(5) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) - 1);
                    DetailMontantsDucsBO ligneCotisation = new DetailMontantsDucsBO();
                    ligneCotisation.RaisonSociale = ligneCotisationAgregee.RaisonSociale;
                    ligneCotisation.CodeEtablissement = ligneCotisationAgregee.CodeEtablissement;
                    ligneCotisation.NumeroFraction = ligneCotisationAgregee.NumeroFraction;
                    ligneCotisation.SiretAffectation = ligneCotisationAgregee.SiretAffectation;
                    ligneCotisation.LibelleOPS = ligneCotisationAgregee.LibelleOPS;
                    ligneCotisation.LibelleCtp = ligneCotisationAgregee.CodeLibelleCtp;
                    ligneCotisation.QualifiantAssiette = ligneCotisationAgregee.QualifiantAssiette;
                    ligneCotisation.TauxAT = ligneCotisationAgregee.TauxATPourCle;
                    ligneCotisation.CodeInseeDeclaration = ligneCotisationAgregee.CodeInsee;
                    // The label shows the first and last month of the half-year, or one month when
                    // the period starts on the report end.
                    ligneCotisation.MoisDeclaration = GetNomColonnePeriode(dateDebut, dateFin, dateFinRapport);

                    ligneCotisation.AssietteAgregeeDeclaration = GetMontantByPeriode(periodicite, indice, _assiette, ligneCotisationAgregee, null, true);
                    ligneCotisation.CotisationAgregeeDeclaration = GetMontantByPeriode(periodicite, indice, _cotisation, ligneCotisationAgregee, null, true);
                    // Regularisation flags come from the per-half-year array at the same indice as
                    // the amounts.
                    ligneCotisation.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulBySemestre[indice];

                    result.Add(ligneCotisation);
                    // As in the other grouped exports, the bordereau dates come from the first
                    // array entry.
                    ligneCotisation.DateDebutBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesDebutBordereaux[0]);
                    ligneCotisation.DateFinBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesFinBordereaux[0]);
                    if (ligneCotisationAgregee.Detail.Count > 0)
                    {
                        ligneCotisation.Matricule = ligneCotisationAgregee.Detail[0].CodeSalarie;
                        ligneCotisation.NomSalarie = ligneCotisationAgregee.Detail[0].NomSalarie;
                        ligneCotisation.PrenomSalarie = ligneCotisationAgregee.Detail[0].PrenomSalarie;
                        ligneCotisation.NumeroRubrique = ligneCotisationAgregee.Detail[0].CodeRubrique;
                        ligneCotisation.Assiette = GetMontantByPeriode(periodicite, indice, _assiette, null, ligneCotisationAgregee.Detail[0], false);
                        ligneCotisation.Cotisation = GetMontantByPeriode(periodicite, indice, _cotisation, null, ligneCotisationAgregee.Detail[0], false);

                        if (ligneCotisationAgregee.Detail.Count > 1)
                        {
                            for (int i = 1; i < ligneCotisationAgregee.Detail.Count; i++)
                            {
                                DetailMontantsDucsBO cotisationForExcel = new DetailMontantsDucsBO();
                                cotisationForExcel.RaisonSociale = ligneCotisation.RaisonSociale;
                                cotisationForExcel.CodeEtablissement = ligneCotisation.CodeEtablissement;
                                cotisationForExcel.NumeroFraction = ligneCotisation.NumeroFraction;
                                cotisationForExcel.SiretAffectation = ligneCotisation.SiretAffectation;
                                cotisationForExcel.LibelleOPS = ligneCotisation.LibelleOPS;
                                cotisationForExcel.LibelleCtp = ligneCotisation.LibelleCtp;
                                cotisationForExcel.QualifiantAssiette = ligneCotisation.QualifiantAssiette;
                                cotisationForExcel.TauxAT = ligneCotisation.TauxAT;
                                cotisationForExcel.CodeInseeDeclaration = ligneCotisation.CodeInseeDeclaration;
                                cotisationForExcel.MoisDeclaration = ligneCotisation.MoisDeclaration;
                                cotisationForExcel.DateDebutBordereau = ligneCotisation.DateDebutBordereau;
                                cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                                cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                                cotisationForExcel.AssietteAgregeeDeclaration = ligneCotisation.AssietteAgregeeDeclaration;
                                cotisationForExcel.CotisationAgregeeDeclaration = ligneCotisation.CotisationAgregeeDeclaration;
                                cotisationForExcel.Matricule = ligneCotisationAgregee.Detail[i].CodeSalarie;
                                cotisationForExcel.NomSalarie = ligneCotisationAgregee.Detail[i].NomSalarie;
                                cotisationForExcel.PrenomSalarie = ligneCotisationAgregee.Detail[i].PrenomSalarie;
                                cotisationForExcel.NumeroRubrique = ligneCotisationAgregee.Detail[i].CodeRubrique;
                                cotisationForExcel.Assiette = GetMontantByPeriode(periodicite, indice, _assiette, null, ligneCotisationAgregee.Detail[i], false);
                                cotisationForExcel.Cotisation = GetMontantByPeriode(periodicite, indice, _cotisation, null, ligneCotisationAgregee.Detail[i], false);
                                cotisationForExcel.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulBySemestre[indice];
                                result.Add(cotisationForExcel);
                            }
                        }
                    }
                    // The next start is the month after this period's end. After a shortened last
                    // period it lies past the report end, which ends the loop.
                    dateDebut = dateFin.AddMonths(1);
                    indice++;
                }
            }
            return result;
        }

        /// <summary>
        /// Year version of the grouped export: each step spans twelve months or the remainder,
        /// labelled by GetNomColonnePeriode. indice 0 to 2 read the Annee0 to Annee2 properties.
        /// GetMontantByPeriode has no case above 2, so any fourth yearly period gets null amounts.
        /// </summary>
        List<DetailMontantsDucsBO> PrepareBusinessObjectDetailMontantsDucsBOByAnneeForExcel(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, string periodicite)
        {
            List<DetailMontantsDucsBO> result = new List<DetailMontantsDucsBO>();
            foreach (LigneCotisationAgregee ligneCotisationAgregee in _lignesCotisationsAgregees)
            {
                int indice = 0;
                // The for statement has no iterator; dateDebut advances at the bottom of the body
                // from the computed period end.
                for (UbiDate dateDebut = dateDebutRapport; PaieOutils.CompareNullableProperty(dateDebut, dateFinRapport) <= 0;)
                {
                    // Twelve-month window, or up to the report end when fewer months remain.
                    UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) >= 12 ? dateDebut.AddMonths(11) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) - 1);
                    DetailMontantsDucsBO ligneCotisation = new DetailMontantsDucsBO();

                    ligneCotisation.RaisonSociale = ligneCotisationAgregee.RaisonSociale;
                    ligneCotisation.CodeEtablissement = ligneCotisationAgregee.CodeEtablissement;
                    ligneCotisation.NumeroFraction = ligneCotisationAgregee.NumeroFraction;
                    ligneCotisation.SiretAffectation = ligneCotisationAgregee.SiretAffectation;
                    ligneCotisation.LibelleOPS = ligneCotisationAgregee.LibelleOPS;
                    ligneCotisation.LibelleCtp = ligneCotisationAgregee.CodeLibelleCtp;
                    ligneCotisation.QualifiantAssiette = ligneCotisationAgregee.QualifiantAssiette;
                    ligneCotisation.TauxAT = ligneCotisationAgregee.TauxATPourCle;
                    ligneCotisation.CodeInseeDeclaration = ligneCotisationAgregee.CodeInsee;
                    ligneCotisation.MoisDeclaration = GetNomColonnePeriode(dateDebut, dateFin, dateFinRapport);

                    ligneCotisation.AssietteAgregeeDeclaration = GetMontantByPeriode(periodicite, indice, _assiette, ligneCotisationAgregee, null, true);
                    ligneCotisation.CotisationAgregeeDeclaration = GetMontantByPeriode(periodicite, indice, _cotisation, ligneCotisationAgregee, null, true);
                    // Regularisation flags come from the per-year array at the same indice as the
                    // amounts.
                    ligneCotisation.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulByAnnee[indice];

                    result.Add(ligneCotisation);
                    ligneCotisation.DateDebutBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesDebutBordereaux[0]);
                    ligneCotisation.DateFinBordereau = string.Format("{0: dd/MM/yyyy}", ligneCotisationAgregee.DatesFinBordereaux[0]);
                    if (ligneCotisationAgregee.Detail.Count > 0)
                    {
                        ligneCotisation.Matricule = ligneCotisationAgregee.Detail[0].CodeSalarie;
                        ligneCotisation.NomSalarie = ligneCotisationAgregee.Detail[0].NomSalarie;
                        ligneCotisation.PrenomSalarie = ligneCotisationAgregee.Detail[0].PrenomSalarie;
                        ligneCotisation.NumeroRubrique = ligneCotisationAgregee.Detail[0].CodeRubrique;
                        ligneCotisation.Assiette = GetMontantByPeriode(periodicite, indice, _assiette, null, ligneCotisationAgregee.Detail[0], false);
                        ligneCotisation.Cotisation = GetMontantByPeriode(periodicite, indice, _cotisation, null, ligneCotisationAgregee.Detail[0], false);

                        if (ligneCotisationAgregee.Detail.Count > 1)
                        {
                            for (int i = 1; i < ligneCotisationAgregee.Detail.Count; i++)
                            {
                                DetailMontantsDucsBO cotisationForExcel = new DetailMontantsDucsBO();
                                cotisationForExcel.RaisonSociale = ligneCotisation.RaisonSociale;
                                cotisationForExcel.CodeEtablissement = ligneCotisation.CodeEtablissement;
                                cotisationForExcel.NumeroFraction = ligneCotisation.NumeroFraction;
                                cotisationForExcel.SiretAffectation = ligneCotisation.SiretAffectation;
                                cotisationForExcel.LibelleOPS = ligneCotisation.LibelleOPS;
                                cotisationForExcel.LibelleCtp = ligneCotisation.LibelleCtp;
                                cotisationForExcel.QualifiantAssiette = ligneCotisation.QualifiantAssiette;
                                cotisationForExcel.TauxAT = ligneCotisation.TauxAT;
                                cotisationForExcel.CodeInseeDeclaration = ligneCotisation.CodeInseeDeclaration;
                                cotisationForExcel.MoisDeclaration = ligneCotisation.MoisDeclaration;
                                cotisationForExcel.DateDebutBordereau = ligneCotisation.DateDebutBordereau;
                                cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                                cotisationForExcel.DateFinBordereau = ligneCotisation.DateFinBordereau;
                                cotisationForExcel.AssietteAgregeeDeclaration = ligneCotisation.AssietteAgregeeDeclaration;
                                cotisationForExcel.CotisationAgregeeDeclaration = ligneCotisation.CotisationAgregeeDeclaration;
                                cotisationForExcel.Matricule = ligneCotisationAgregee.Detail[i].CodeSalarie;
                                cotisationForExcel.NomSalarie = ligneCotisationAgregee.Detail[i].NomSalarie;
                                cotisationForExcel.PrenomSalarie = ligneCotisationAgregee.Detail[i].PrenomSalarie;
                                cotisationForExcel.NumeroRubrique = ligneCotisationAgregee.Detail[i].CodeRubrique;
                                cotisationForExcel.Assiette = GetMontantByPeriode(periodicite, indice, _assiette, null, ligneCotisationAgregee.Detail[i], false);
                                cotisationForExcel.Cotisation = GetMontantByPeriode(periodicite, indice, _cotisation, null, ligneCotisationAgregee.Detail[i], false);
                                cotisationForExcel.IsBordereauxReguls[indice] = ligneCotisationAgregee.IsBordereauxRegulByAnnee[indice];
                                result.Add(cotisationForExcel);
                            }
                        }
                    }
                    // The next year starts the month after this period ends.
                    dateDebut = dateFin.AddMonths(1);
                    indice++;
                }
            }
            return result;
        }
        /// <summary>
        /// Prepare la PrepareBusinessObjectDetailMontantsDucsPourAppercu
        /// </summary>
        List<DetailMontantsDucsBOForApercu> PrepareBusinessObjectPourAppercu(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, List<Etablissement> etablissements,
            UbiDate dateFinGroupe1, UbiDate dateFinGroupe2, UbiDate dateFinGroupe3, int nbrMois, string periodicite)
        {
            List<DetailMontantsDucsBOForApercu> result = new List<DetailMontantsDucsBOForApercu>();
            // The effective report end is the last group end that is set: group 3, else group 2,
            // else group 1. In each of its branches, InitDatesDebutsAndDateFinsRapport made that
            // field equal to the real report end.
            UbiDate dateFinRapport = dateFinGroupe3 != null ? dateFinGroupe3 : dateFinGroupe2 != null ? dateFinGroupe2 : dateFinGroupe1;
            // Chooses the preview builder by periodicity; each builder appends its blocks to
            // result. An unrecognised periodicity matches no case, so an empty list is returned
            // and the preview has no blocks.
            switch (periodicite)
            {
                case _mensuelle:
                    CreateListeForRapportMensuelle(_lignesCotisationsAgregees, dateDebutRapport, etablissements, dateFinGroupe1, dateFinGroupe2, dateFinGroupe3, nbrMois, result, periodicite);
                    break;
                case _trimestrielle:
                    CreateListeForRapportTrimestrielle(_lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, etablissements, nbrMois, result, periodicite);
                    break;
                case _semestrielle:
                    CreateListeForRapportSemestrielle(_lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, etablissements, nbrMois, result, periodicite);
                    break;
                case _annuelle:
                    CreateListeForRapportAnnuelle(_lignesCotisationsAgregees, dateDebutRapport, dateFinRapport, etablissements, nbrMois, result, periodicite);
                    break;
            }
            return result;

        }


        /// <summary>
        /// Builds one preview block per establishment that has at least one line, across all of its
        /// fractions. The block's fraction number is taken from the first matching line, and
        /// ReportSubReportProcessing later matches on that value. Column titles cover up to twelve
        /// yearly periods. Every line is filled with indice 0 and totals reset.
        /// </summary>
        void CreateListeForRapportAnnuelle(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, List<Etablissement> etablissements,
            int nbrMois, List<DetailMontantsDucsBOForApercu> result, string periodicite)
        {
            foreach (Etablissement etablissement in etablissements)
            {
                List<LigneCotisationAgregee> _lignesCotisationsAgregeesByEtablissement = _lignesCotisationsAgregees.FindAll(item => item.CodeEtablissement.Equals(etablissement.Code));
                if (_lignesCotisationsAgregeesByEtablissement.Count > 0)
                {
                    DetailMontantsDucsBOForApercu detailMontantsDucsBOForApercu = new DetailMontantsDucsBOForApercu();
                    UbiDate dateDebut = dateDebutRapport;
                    // All twelve title slots are written. A slot gets a period label while its
                    // start year is not after the report end's year, and an empty title otherwise.
                    // For January 2021 to December 2023, slots 0 to 2 are labelled with periods
                    // starting in 2021, 2022 and 2023, and the rest stay empty.
                    for (int i = 0; i < 12; i++)
                    {
                        UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) >= 12 ? dateDebut.AddMonths(11) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) - 1);
                        if (dateDebut.Year <= dateFinRapport.Year)
                        {
                            detailMontantsDucsBOForApercu.TitreColonnes[i] = GetNomColonnePeriode(dateDebut, dateFin, dateFinRapport);
                        }
                        else
                        {
                            detailMontantsDucsBOForApercu.TitreColonnes[i] = string.Empty;
                        }
                        // Starts advance by whole years, independently of the shortened end
                        // computed for the label.
                        dateDebut = dateDebut.AddYears(1);

                    }
                    // Block identity fields come from the first line found for the establishment.
                    var ligneCotisation = _lignesCotisationsAgregeesByEtablissement[0];
                    detailMontantsDucsBOForApercu.CodeEtablissement = ligneCotisation.CodeEtablissement;
                    // This builder takes the combined establishment label from the line itself.
                    // The semester and quarter builders build it from the code and the raison
                    // sociale instead.
                    detailMontantsDucsBOForApercu.CodeNomEtablissement = ligneCotisation.CodeNomEtablissement;
                    detailMontantsDucsBOForApercu.NumeroFraction = ligneCotisation.NumeroFraction;
                    // Group dates are stored as ToString text. GetLignesCotisation later compares
                    // them with the sub-report's string parameters, so both sides must produce the
                    // same text.
                    detailMontantsDucsBOForApercu.DateDebutGroupe = dateDebutRapport.ToString();
                    detailMontantsDucsBOForApercu.DateFinGroupe = dateFinRapport.ToString();
                    // Passing indice 0 and resetTotaux true makes every line start its totals
                    // afresh. With this periodicity, the amounts go through the yearly fill
                    // methods.
                    detailMontantsDucsBOForApercu.LignesCotisationAgregees.AddRange(PrepareBusinessObjectLignesCotisationsAgregees(_lignesCotisationsAgregeesByEtablissement, dateDebutRapport, 0, periodicite, true));
                    result.Add(detailMontantsDucsBOForApercu);
                }
            }
        }
        /// <summary>
        /// Half-year preview: one block per establishment with lines, identified by the first
        /// line's fraction. Up to twelve half-year column titles are built, and the lines are
        /// filled with indice 0 and totals reset.
        /// </summary>
        void CreateListeForRapportSemestrielle(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, List<Etablissement> etablissements,
            int nbrMois, List<DetailMontantsDucsBOForApercu> result, string periodicite)
        {
            foreach (Etablissement etablissement in etablissements)
            {
                List<LigneCotisationAgregee> _lignesCotisationsAgregeesByEtablissement = _lignesCotisationsAgregees.FindAll(item => item.CodeEtablissement.Equals(etablissement.Code));
                if (_lignesCotisationsAgregeesByEtablissement.Count > 0)
                {
                    DetailMontantsDucsBOForApercu detailMontantsDucsBOForApercu = new DetailMontantsDucsBOForApercu();
                    UbiDate dateDebut = dateDebutRapport;
                    // Each half-year slot gets a title while its start is not after the report
                    // end. For January 2022 to December 2023, slots 0 to 3 get half-year labels,
                    // and slot 4, starting January 2024, gets an empty title.
                    for (int i = 0; i < 12; i++)
                    {
                        UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) >= 6 ? dateDebut.AddMonths(5) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) - 1);
                        if (PaieOutils.CompareNullableProperty(dateFinRapport, dateDebut) >= 0)
                        {
                            detailMontantsDucsBOForApercu.TitreColonnes[i] = GetNomColonnePeriode(dateDebut, dateFin, dateFinRapport);
                        }
                        else
                        {
                            detailMontantsDucsBOForApercu.TitreColonnes[i] = string.Empty;
                        }
                        // The next half-year starts the month after this one's computed end.
                        dateDebut = dateFin.AddMonths(1);

                    }
                    var ligneCotisation = _lignesCotisationsAgregeesByEtablissement[0];
                    detailMontantsDucsBOForApercu.CodeEtablissement = ligneCotisation.CodeEtablissement;
                    // Block label built as code, a dash, then the raison sociale of the first
                    // matching line.
                    detailMontantsDucsBOForApercu.CodeNomEtablissement = ligneCotisation.CodeEtablissement + " - " + ligneCotisation.RaisonSociale;
                    detailMontantsDucsBOForApercu.NumeroFraction = ligneCotisation.NumeroFraction;
                    detailMontantsDucsBOForApercu.DateDebutGroupe = dateDebutRapport.ToString();
                    detailMontantsDucsBOForApercu.DateFinGroupe = dateFinRapport.ToString();
                    detailMontantsDucsBOForApercu.LignesCotisationAgregees.AddRange(PrepareBusinessObjectLignesCotisationsAgregees(_lignesCotisationsAgregeesByEtablissement, dateDebutRapport, 0, periodicite, true));
                    result.Add(detailMontantsDucsBOForApercu);
                }
            }
        }
        /// <summary>
        /// Quarter preview, built like the half-year one with three-month windows. For January to
        /// December 2023, slots 0 to 3 get quarter labels and slot 4, starting January 2024, gets
        /// an empty title.
        /// </summary>
        void CreateListeForRapportTrimestrielle(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, UbiDate dateFinRapport, List<Etablissement> etablissements,
            int nbrMois, List<DetailMontantsDucsBOForApercu> result, string periodicite)
        {
            foreach (Etablissement etablissement in etablissements)
            {
                List<LigneCotisationAgregee> _lignesCotisationsAgregeesByEtablissement = _lignesCotisationsAgregees.FindAll(item => item.CodeEtablissement.Equals(etablissement.Code));
                if (_lignesCotisationsAgregeesByEtablissement.Count > 0)
                {
                    DetailMontantsDucsBOForApercu detailMontantsDucsBOForApercu = new DetailMontantsDucsBOForApercu();
                    UbiDate dateDebut = dateDebutRapport;
                    for (int i = 0; i < 12; i++)
                    {
                        // Three-month window, shortened at the report end.
                        UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) >= 3 ? dateDebut.AddMonths(2) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, dateFinRapport) - 1);
                        if (PaieOutils.CompareNullableProperty(dateFinRapport, dateDebut) >= 0)
                        {
                            detailMontantsDucsBOForApercu.TitreColonnes[i] = GetNomColonnePeriode(dateDebut, dateFin, dateFinRapport);
                        }
                        else
                        {
                            detailMontantsDucsBOForApercu.TitreColonnes[i] = string.Empty;
                        }
                        dateDebut = dateFin.AddMonths(1);

                    }
                    var ligneCotisation = _lignesCotisationsAgregeesByEtablissement[0];
                    detailMontantsDucsBOForApercu.CodeEtablissement = ligneCotisation.CodeEtablissement;
                    detailMontantsDucsBOForApercu.CodeNomEtablissement = ligneCotisation.CodeEtablissement + " - " + ligneCotisation.RaisonSociale;
                    detailMontantsDucsBOForApercu.NumeroFraction = ligneCotisation.NumeroFraction;
                    detailMontantsDucsBOForApercu.DateDebutGroupe = dateDebutRapport.ToString();
                    detailMontantsDucsBOForApercu.DateFinGroupe = dateFinRapport.ToString();
                    // Lines are filled with indice 0 and totals reset; the quarterly fill covers
                    // twelve quarter slots.
                    detailMontantsDucsBOForApercu.LignesCotisationAgregees.AddRange(PrepareBusinessObjectLignesCotisationsAgregees(_lignesCotisationsAgregeesByEtablissement, dateDebutRapport, 0, periodicite, true));
                    result.Add(detailMontantsDucsBOForApercu);
                }
            }
        }
        /// <summary>
        /// Month-by-month preview: emits one block per establishment, listed fraction and
        /// twelve-month group. Each block goes through
        /// GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee with the group's start,
        /// end and month offset (0, 12 or 24). Only the first group resets running totals, so later
        /// groups continue the totals of the previous group for the same lines.
        /// </summary>
        void CreateListeForRapportMensuelle(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport, List<Etablissement> etablissements,
            UbiDate dateFinGroupe1, UbiDate dateFinGroupe2, UbiDate dateFinGroupe3, int nbrMois, List<DetailMontantsDucsBOForApercu> result,
            string periodicite)
        {
            foreach (Etablissement etablissement in etablissements)
            {
                // Only fractions listed on the establishment produce blocks; a line whose fraction
                // is not in that list appears in no monthly block.
                foreach (string fraction in etablissement.Fractions)
                {
                    // Groups are tested from the third down, because group 3 is only set when
                    // groups 1 and 2 are set too. Each later group starts the month after the
                    // previous group's end.
                    if (dateFinGroupe3 != null)
                    {
                        GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(_lignesCotisationsAgregees, dateDebutRapport, dateDebutRapport, dateFinGroupe1, 0, result, etablissement.Code, fraction, nbrMois, periodicite, true);
                        GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(_lignesCotisationsAgregees, dateDebutRapport, dateFinGroupe1.AddMonths(1), dateFinGroupe2, 12, result, etablissement.Code, fraction, nbrMois, periodicite, false);
                        GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(_lignesCotisationsAgregees, dateDebutRapport, dateFinGroupe2.AddMonths(1), dateFinGroupe3, 24, result, etablissement.Code, fraction, nbrMois, periodicite, false);
                    }
                    else if (dateFinGroupe2 != null)
                    {
                        GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(_lignesCotisationsAgregees, dateDebutRapport, dateDebutRapport, dateFinGroupe1, 0, result, etablissement.Code, fraction, nbrMois, periodicite, true);
                        GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(_lignesCotisationsAgregees, dateDebutRapport, dateFinGroupe1.AddMonths(1), dateFinGroupe2, 12, result, etablissement.Code, fraction, nbrMois, periodicite, false);
                    }
                    else
                    {
                        GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(_lignesCotisationsAgregees, dateDebutRapport, dateDebutRapport, dateFinGroupe1, 0, result, etablissement.Code, fraction, nbrMois, periodicite, true);
                    }
                }
            }
        }
        /// <summary>
        /// Builds one preview block for an establishment, fraction and group when at least one line
        /// matches both. indice is the group's month offset from the report start. Column i is
        /// titled with the month at start plus i plus indice, as long as that offset does not
        /// exceed nbrMois. With nbrMois 29 and indice 24, columns 0 to 5 get titles and 6 to 11
        /// stay empty.
        /// </summary>
        void GetLignesDetailMontantsDucsBOForAppercuByEtablissementAndAnnee(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport,
            UbiDate datedebut, UbiDate dateFin, int indice, List<DetailMontantsDucsBOForApercu> result, string codeEtablissement, string fraction, int nbrMois, string periodicite,
            bool resetTotaux)
        {
            // Lines must match both the establishment code and the fraction; the period previews
            // match on the code only.
            List<LigneCotisationAgregee> _lignesCotisationsAgregeesByEtablissement = _lignesCotisationsAgregees.FindAll(
                item => item.CodeEtablissement.Equals(codeEtablissement) && item.NumeroFraction.Equals(fraction));
            if (_lignesCotisationsAgregeesByEtablissement.Count > 0)
            {
                DetailMontantsDucsBOForApercu detailMontantsDucsBOForApercu = new DetailMontantsDucsBOForApercu();
                for (int i = 0; i < 12; i++)
                {
                    if (nbrMois >= i + indice)
                    {
                        // Monthly titles use the current culture's abbreviated month names,
                        // capitalised by UpperFirstLetter.
                        detailMontantsDucsBOForApercu.TitreColonnes[i] =
                            UpperFirstLetter(dateDebutRapport.AddMonths(i + indice).ToString("MMM yyyy", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat));
                    }
                    else
                    {
                        detailMontantsDucsBOForApercu.TitreColonnes[i] = string.Empty;
                    }
                }
                var ligneCotisation = _lignesCotisationsAgregeesByEtablissement[0];
                detailMontantsDucsBOForApercu.CodeEtablissement = ligneCotisation.CodeEtablissement;
                detailMontantsDucsBOForApercu.CodeNomEtablissement = ligneCotisation.CodeEtablissement + " - " + ligneCotisation.RaisonSociale;
                detailMontantsDucsBOForApercu.NumeroFraction = ligneCotisation.NumeroFraction;
                // These two strings, with the code and fraction, form the key GetLignesCotisation
                // uses to find this block again.
                detailMontantsDucsBOForApercu.DateDebutGroupe = datedebut.ToString();
                detailMontantsDucsBOForApercu.DateFinGroupe = dateFin.ToString();
                // Every group is built with the same report start, so line positions index the
                // whole range. indice decides which twelve months fill this block's columns.
                List<DetailMontantsDucsBO> detailMontantsDucsBO = PrepareBusinessObjectLignesCotisationsAgregees(_lignesCotisationsAgregeesByEtablissement, dateDebutRapport, indice, periodicite, resetTotaux);
                // Only monthly blocks set this flag, computed from the block's own rows.
                detailMontantsDucsBOForApercu.EstAfficheFraction = EstAfficheFraction(detailMontantsDucsBO);
                detailMontantsDucsBOForApercu.LignesCotisationAgregees.AddRange(detailMontantsDucsBO);
                result.Add(detailMontantsDucsBOForApercu);
            }
        }

        /// <summary>
        /// Converts each aggregated line into the display rows of a preview block. A line without
        /// payslip details gives one aggregate row. A line with details gives one row per detail,
        /// and the aggregate row is then not added. rang is the line's month position from the
        /// report start and rang / 12 its year group, so rang 14 gives RangTireColonne 1. Running
        /// totals on lines and details change as a side effect.
        /// </summary>
        List<DetailMontantsDucsBO> PrepareBusinessObjectLignesCotisationsAgregees(List<LigneCotisationAgregee> _lignesCotisationsAgregees, UbiDate dateDebutRapport,
            int indice, string periodicite, bool resetTotaux)
        {
            List<DetailMontantsDucsBO> result = new List<DetailMontantsDucsBO>();
            foreach (LigneCotisationAgregee ligneCotisation in _lignesCotisationsAgregees)
            {
                int rang = PaieCalendrierHelper.NbMois(dateDebutRapport, ligneCotisation.Date) - 1;
                DetailMontantsDucsBO detailMontantsDucsBO = new DetailMontantsDucsBO();
                detailMontantsDucsBO.RangTireColonne = rang / 12;
                detailMontantsDucsBO.RaisonSociale = ligneCotisation.RaisonSociale;
                detailMontantsDucsBO.NumeroFraction = ligneCotisation.NumeroFraction;
                detailMontantsDucsBO.SiretAffectation = ligneCotisation.SiretAffectation;
                detailMontantsDucsBO.LibelleOPS = ligneCotisation.LibelleOPS;
                detailMontantsDucsBO.QualifiantAssiette = ligneCotisation.QualifiantAssiette;
                detailMontantsDucsBO.TauxAT = ligneCotisation.TauxATPourCle;
                detailMontantsDucsBO.CodeInseeDeclaration = ligneCotisation.CodeInsee;
                detailMontantsDucsBO.MoisDeclaration = ligneCotisation.Date.ToString();
                detailMontantsDucsBO.DateDebutBordereau = ligneCotisation.DateDebutBordereau.ToString();
                detailMontantsDucsBO.DateFinBordereau = ligneCotisation.DateFinBordereau.ToString();
                // Aggregate amounts for the line's own month, read at rang from the full monthly
                // arrays.
                detailMontantsDucsBO.AssietteAgregeeDeclaration = LigneCotisationAgregee.GetMontant(rang, ligneCotisation.MontantsAssiettes);
                detailMontantsDucsBO.CotisationAgregeeDeclaration = LigneCotisationAgregee.GetMontant(rang, ligneCotisation.MontantsCotisations);
                detailMontantsDucsBO.LibelleCtp = ligneCotisation.CodeLibelleCtp;
                // TypeMontant looks only at the twelve months from indice onward, so the label
                // reflects this group's months.
                detailMontantsDucsBO.TypeMontant = GetTypeMontant(ligneCotisation, detailMontantsDucsBO, indice);
                // Clearing the line's stored total makes the fill start from nothing. Later
                // monthly groups pass false, so the fill starts from the total the previous group
                // wrote back onto the line.
                if (resetTotaux)
                    ligneCotisation.TotalMontantDeclaration = null;
                // The period fills cover a fixed number of slots: 12 quarters, 6 half-years or 3
                // years. The monthly default uses indice to pick the group's twelve months.
                switch (periodicite)
                {

                    case _trimestrielle:

                        FillAssietteAndCotisationToBOByTrimestre(ligneCotisation, detailMontantsDucsBO, dateDebutRapport.Trimester - 1);
                        break;
                    case _semestrielle:
                        FillAssietteAndCotisationToBOBySemestre(ligneCotisation, detailMontantsDucsBO, LigneCotisationAgregee.Semester(dateDebutRapport) - 1);
                        break;
                    case _annuelle:
                        FillAssietteAndCotisationToBOByAnnee(ligneCotisation, detailMontantsDucsBO, 0);
                        break;
                    default:
                        FillAssietteAndCotisationToBO(ligneCotisation, detailMontantsDucsBO, indice);
                        break;

                }

                if (ligneCotisation.Detail.Count > 0)
                {
                    for (int i = 0; i < ligneCotisation.Detail.Count; i++)
                    {
                        // Detail totals are cleared under the same rule as the line total, before
                        // that detail's fill reads them.
                        if (resetTotaux)
                            ligneCotisation.Detail[i].TotalMontantBulletin = null;
                        DetailMontantsDucsBO detailLignesBulletins = new DetailMontantsDucsBO();
                        // Each detail row takes the aggregate row's declaration amounts and total
                        // after they are filled above. The aggregate figures therefore appear on
                        // every detail row, next to that detail's own bulletin amounts.
                        detailLignesBulletins.MontantsDeclarations = detailMontantsDucsBO.MontantsDeclarations;
                        detailLignesBulletins.RangTireColonne = rang / 12;
                        detailLignesBulletins.RaisonSociale = ligneCotisation.RaisonSociale;
                        detailLignesBulletins.NumeroFraction = ligneCotisation.NumeroFraction;
                        detailLignesBulletins.SiretAffectation = ligneCotisation.SiretAffectation;
                        detailLignesBulletins.LibelleOPS = ligneCotisation.LibelleOPS;
                        detailLignesBulletins.LibelleCtp = ligneCotisation.CodeLibelleCtp;
                        detailLignesBulletins.QualifiantAssiette = ligneCotisation.QualifiantAssiette;
                        detailLignesBulletins.TauxAT = ligneCotisation.TauxATPourCle;
                        detailLignesBulletins.CodeInseeDeclaration = ligneCotisation.CodeInsee;
                        detailLignesBulletins.MoisDeclaration = ligneCotisation.Date.ToString();
                        detailLignesBulletins.DateDebutBordereau = ligneCotisation.DateDebutBordereau.ToString();
                        detailLignesBulletins.DateFinBordereau = ligneCotisation.DateFinBordereau.ToString();
                        detailLignesBulletins.AssietteAgregeeDeclaration = LigneCotisationAgregee.GetMontant(rang, ligneCotisation.MontantsAssiettes);
                        detailLignesBulletins.CotisationAgregeeDeclaration = LigneCotisationAgregee.GetMontant(rang, ligneCotisation.MontantsCotisations);
                        detailLignesBulletins.TypeMontant = detailMontantsDucsBO.TypeMontant;
                        detailLignesBulletins.NumeroRubrique = ligneCotisation.Detail[i].CodeRubrique;
                        detailLignesBulletins.NomSalarie = ligneCotisation.Detail[i].NomSalarie;
                        detailLignesBulletins.PrenomSalarie = ligneCotisation.Detail[i].PrenomSalarie;
                        detailLignesBulletins.Matricule = ligneCotisation.Detail[i].CodeSalarie;
                        // Display name built as matricule, a dash, then name and first name
                        // separated by a space.
                        detailLignesBulletins.FullNameSalarie = detailLignesBulletins.Matricule + " - " + detailLignesBulletins.NomSalarie + " " + detailLignesBulletins.PrenomSalarie;
                        detailLignesBulletins.TotalMontantDeclaration = detailMontantsDucsBO.TotalMontantDeclaration;

                        switch (periodicite)
                        {
                            case _trimestrielle:
                                FillAssietteAndCotisationBulletinsToBOByTrimestre(ligneCotisation, detailMontantsDucsBO, i, detailLignesBulletins, dateDebutRapport.Trimester - 1);
                                break;
                            case _semestrielle:
                                FillAssietteAndCotisationBulletinsToBOBySemestre(ligneCotisation, detailMontantsDucsBO, i, detailLignesBulletins, LigneCotisationAgregee.Semester(dateDebutRapport) - 1);
                                break;
                            case _annuelle:
                                FillAssietteAndCotisationBulletinsToBOByAnnee(ligneCotisation, detailMontantsDucsBO, i, detailLignesBulletins, 0);
                                break;
                            default:
                                FillAssietteAndCotisationBulletinsToBOByMois(ligneCotisation, detailMontantsDucsBO, i, detailLignesBulletins, indice);
                                break;
                        }
                        result.Add(detailLignesBulletins);
                    }
                }
                else
                {
                    // A line with no payslip detail is listed through its aggregate row.
                    result.Add(detailMontantsDucsBO);
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the three yearly bulletin slots for detail i and keeps a running total. The
        /// starting total is the row's total when the detail's stored total is null, the detail's
        /// total when the row's is null, and their sum when both are set. Each slot takes the
        /// assiette, or the cotisation when the assiette is null. Slots 10, null, 5 from a null
        /// start give totals 10, 10, 15.
        /// </summary>
        private void FillAssietteAndCotisationBulletinsToBOByAnnee(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int i, DetailMontantsDucsBO _detailLignesBulletins, int indice)
        {
            _detailLignesBulletins.TotalMontantBulletin = ligneCotisation.Detail[i].TotalMontantBulletin == null || _detailLignesBulletins.TotalMontantBulletin == null ? _detailLignesBulletins.TotalMontantBulletin ?? ligneCotisation.Detail[i].TotalMontantBulletin : _detailLignesBulletins.TotalMontantBulletin + ligneCotisation.Detail[i].TotalMontantBulletin;

            for (int j = 0; j < 3; j++)
            {
                _detailLignesBulletins.MontantsBulletins[j] = ligneCotisation.Detail[i].GetMontantAssietteByAnnee(j * 12) != null ? ligneCotisation.Detail[i].GetMontantAssietteByAnnee(j * 12) : ligneCotisation.Detail[i].GetMontantCotisationByAnnee(j * 12);
                // Once a total exists, a null slot adds zero. While the total is still null, it
                // simply takes the slot value, which may itself be null.
                _detailLignesBulletins.TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin != null ? _detailLignesBulletins.TotalMontantBulletin + (_detailLignesBulletins.MontantsBulletins[j] != null ? _detailLignesBulletins.MontantsBulletins[j] : 0) : _detailLignesBulletins.MontantsBulletins[j];
                _detailLignesBulletins.IsBordereauxReguls[j] = ligneCotisation.IsBordereauxRegulByAnnee[j];
            }
            // The total is written back to the detail so a later call for the same detail starts
            // from it.
            ligneCotisation.Detail[i].TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin;
        }

        /// <summary>
        /// Half-year version of the bulletin fill with six slots. Slot j reads the assiette, or
        /// else the cotisation, at argument j * 6, so slot 2 reads at 12. The flags come from the
        /// per-half-year array.
        /// </summary>
        private void FillAssietteAndCotisationBulletinsToBOBySemestre(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int i, DetailMontantsDucsBO _detailLignesBulletins, int indice)
        {
            _detailLignesBulletins.TotalMontantBulletin = ligneCotisation.Detail[i].TotalMontantBulletin == null || _detailLignesBulletins.TotalMontantBulletin == null ? _detailLignesBulletins.TotalMontantBulletin ?? ligneCotisation.Detail[i].TotalMontantBulletin : _detailLignesBulletins.TotalMontantBulletin + ligneCotisation.Detail[i].TotalMontantBulletin;

            for (int j = 0; j < 6; j++)
            {
                _detailLignesBulletins.MontantsBulletins[j] = ligneCotisation.Detail[i].GetMontantAssietteBySemestre(j * 6) != null ? ligneCotisation.Detail[i].GetMontantAssietteBySemestre(j * 6) : ligneCotisation.Detail[i].GetMontantCotisationBySemestre(j * 6);
                _detailLignesBulletins.TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin != null ? _detailLignesBulletins.TotalMontantBulletin + (_detailLignesBulletins.MontantsBulletins[j] != null ? _detailLignesBulletins.MontantsBulletins[j] : 0) : _detailLignesBulletins.MontantsBulletins[j];
                _detailLignesBulletins.IsBordereauxReguls[j] = ligneCotisation.IsBordereauxRegulBySemestre[j];
            }
            ligneCotisation.Detail[i].TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin;
        }

        /// <summary>
        /// Quarter version of the bulletin fill with twelve slots. Slot j reads at argument j * 3,
        /// so slot 4 reads at 12. The total is carried and written back in the same way.
        /// </summary>
        private void FillAssietteAndCotisationBulletinsToBOByTrimestre(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int i, DetailMontantsDucsBO _detailLignesBulletins, int indice)
        {
            _detailLignesBulletins.TotalMontantBulletin = ligneCotisation.Detail[i].TotalMontantBulletin == null || _detailLignesBulletins.TotalMontantBulletin == null ? _detailLignesBulletins.TotalMontantBulletin ?? ligneCotisation.Detail[i].TotalMontantBulletin : _detailLignesBulletins.TotalMontantBulletin + ligneCotisation.Detail[i].TotalMontantBulletin;

            for (int j = 0; j < 12; j++)
            {
                _detailLignesBulletins.MontantsBulletins[j] = ligneCotisation.Detail[i].GetMontantAssietteByTrimestre(j * 3) != null ? ligneCotisation.Detail[i].GetMontantAssietteByTrimestre(j * 3) : ligneCotisation.Detail[i].GetMontantCotisationByTrimestre(j * 3);
                _detailLignesBulletins.TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin != null ? _detailLignesBulletins.TotalMontantBulletin + (_detailLignesBulletins.MontantsBulletins[j] != null ? _detailLignesBulletins.MontantsBulletins[j] : 0) : _detailLignesBulletins.MontantsBulletins[j];
                _detailLignesBulletins.IsBordereauxReguls[j] = ligneCotisation.IsBordereauxRegulByTrimstre[j];
            }
            ligneCotisation.Detail[i].TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin;
        }


        /// <summary>
        /// Reads twelve months starting at indice and stores month j in slot j % 12, so for indice
        /// 12, months 12 to 23 land in slots 0 to 11. Totals follow the same null rules as the
        /// period fills. They are written back so the next group's call, made with resetTotaux
        /// false, continues from them.
        /// </summary>
        private void FillAssietteAndCotisationBulletinsToBOByMois(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int i, DetailMontantsDucsBO _detailLignesBulletins, int indice)
        {
            _detailLignesBulletins.TotalMontantBulletin = ligneCotisation.Detail[i].TotalMontantBulletin == null || _detailLignesBulletins.TotalMontantBulletin == null ? _detailLignesBulletins.TotalMontantBulletin ?? ligneCotisation.Detail[i].TotalMontantBulletin : _detailLignesBulletins.TotalMontantBulletin + ligneCotisation.Detail[i].TotalMontantBulletin;

            for (int j = indice; j < 12 + indice; j++)
            {
                _detailLignesBulletins.MontantsBulletins[j % 12] = LigneCotisationAgregee.GetMontant(j, ligneCotisation.Detail[i]._montantsAssiettes) != null ? LigneCotisationAgregee.GetMontant(j, ligneCotisation.Detail[i]._montantsAssiettes) : LigneCotisationAgregee.GetMontant(j, ligneCotisation.Detail[i]._montantsCotisations);
                _detailLignesBulletins.TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin != null ? _detailLignesBulletins.TotalMontantBulletin + (_detailLignesBulletins.MontantsBulletins[j % 12] != null ? _detailLignesBulletins.MontantsBulletins[j % 12] : 0) : _detailLignesBulletins.MontantsBulletins[j % 12];
                // The regularisation flag is copied at the absolute month position j, not at the
                // slot.
                _detailLignesBulletins.IsBordereauxReguls[j] = ligneCotisation.IsBordereauxRegulByMois[j];
            }
            ligneCotisation.Detail[i].TotalMontantBulletin = _detailLignesBulletins.TotalMontantBulletin;
        }

        /// <summary>
        /// Fills three yearly declaration slots with the assiette, or with the cotisation where the
        /// assiette is null, plus the matching regularisation flags. The row's final total is the
        /// line's MontantsAssietteTotal, or its MontantscotisationTotal when that is null.
        /// </summary>
        private void FillAssietteAndCotisationToBOByAnnee(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int indice)
        {
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.TotalMontantDeclaration == null || _detailMontantsDucsBO.TotalMontantDeclaration == null ? _detailMontantsDucsBO.TotalMontantDeclaration ?? ligneCotisation.TotalMontantDeclaration : _detailMontantsDucsBO.TotalMontantDeclaration + ligneCotisation.TotalMontantDeclaration;
            for (int i = 0; i < 3; i++)
            {
                _detailMontantsDucsBO.MontantsDeclarations[i] = ligneCotisation.GetMontantAssietteByAnnee(i * 12) != null ? ligneCotisation.GetMontantAssietteByAnnee(i * 12) : ligneCotisation.GetMontantCotisationByAnnee(i*12);
                _detailMontantsDucsBO.IsBordereauxReguls[i] = ligneCotisation.IsBordereauxRegulByAnnee[i];
            }
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.MontantsAssietteTotal != null ? ligneCotisation.MontantsAssietteTotal : ligneCotisation.MontantscotisationTotal;
        }

        /// <summary>
        /// Half-year declaration fill: six slots read at i * 6, assiette first then cotisation. The
        /// final total is the line's overall assiette total, falling back to the cotisation total.
        /// </summary>
        private void FillAssietteAndCotisationToBOBySemestre(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int indice)
        {
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.TotalMontantDeclaration == null || _detailMontantsDucsBO.TotalMontantDeclaration == null ? _detailMontantsDucsBO.TotalMontantDeclaration ?? ligneCotisation.TotalMontantDeclaration : _detailMontantsDucsBO.TotalMontantDeclaration + ligneCotisation.TotalMontantDeclaration;
            for (int i = 0; i < 6; i++)
            {
                _detailMontantsDucsBO.MontantsDeclarations[i] = ligneCotisation.GetMontantAssietteBySemestre(i * 6) != null ? ligneCotisation.GetMontantAssietteBySemestre(i * 6) : ligneCotisation.GetMontantCotisationBySemestre(i * 6);
                _detailMontantsDucsBO.IsBordereauxReguls[i] = ligneCotisation.IsBordereauxRegulBySemestre[i];
            }
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.MontantsAssietteTotal != null ? ligneCotisation.MontantsAssietteTotal : ligneCotisation.MontantscotisationTotal;
        }
        /// <summary>
        /// Quarter declaration fill: twelve slots read at i * 3. The final total is chosen from the
        /// line's overall totals in the same way.
        /// </summary>
        private void FillAssietteAndCotisationToBOByTrimestre(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int indice)
        {
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.TotalMontantDeclaration == null || _detailMontantsDucsBO.TotalMontantDeclaration == null ? _detailMontantsDucsBO.TotalMontantDeclaration ?? ligneCotisation.TotalMontantDeclaration : _detailMontantsDucsBO.TotalMontantDeclaration + ligneCotisation.TotalMontantDeclaration;
            for (int i = 0; i < 12; i++)
            {
                _detailMontantsDucsBO.MontantsDeclarations[i] = ligneCotisation.GetMontantAssietteByTrimestre(i * 3) != null ? ligneCotisation.GetMontantAssietteByTrimestre(i * 3) : ligneCotisation.GetMontantCotisationByTrimestre(i * 3);
                _detailMontantsDucsBO.IsBordereauxReguls[i] = ligneCotisation.IsBordereauxRegulByTrimstre[i];
            }
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.MontantsAssietteTotal != null ? ligneCotisation.MontantsAssietteTotal : ligneCotisation.MontantscotisationTotal;
        }
        /// <summary>
        /// Monthly declaration fill with a total carried across groups. With resetTotaux true, both
        /// totals start null and the first group sums its own months. If months 0 to 11 total 1200,
        /// 1200 is written back to the line. The group with indice 12 then starts at 1200, provided
        /// the new row's total is still null, and adds months 12 to 23.
        /// </summary>
        private static void FillAssietteAndCotisationToBO(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int indice)
        {
            _detailMontantsDucsBO.TotalMontantDeclaration = ligneCotisation.TotalMontantDeclaration == null || _detailMontantsDucsBO.TotalMontantDeclaration == null ? _detailMontantsDucsBO.TotalMontantDeclaration ?? ligneCotisation.TotalMontantDeclaration : _detailMontantsDucsBO.TotalMontantDeclaration + ligneCotisation.TotalMontantDeclaration;

            for (int i = indice; i < 12 + indice; i++)
            {
                // Month i goes to slot i % 12. Each slot holds the assiette, or the cotisation
                // when the assiette is null.
                _detailMontantsDucsBO.MontantsDeclarations[i % 12] = LigneCotisationAgregee.GetMontant(i, ligneCotisation.MontantsAssiettes) != null ? LigneCotisationAgregee.GetMontant(i, ligneCotisation.MontantsAssiettes) : LigneCotisationAgregee.GetMontant(i, ligneCotisation.MontantsCotisations);
                // Null months add zero once a total exists; before that, the total takes the month
                // value.
                _detailMontantsDucsBO.TotalMontantDeclaration = _detailMontantsDucsBO.TotalMontantDeclaration != null ? _detailMontantsDucsBO.TotalMontantDeclaration + (_detailMontantsDucsBO.MontantsDeclarations[i % 12] != null ? _detailMontantsDucsBO.MontantsDeclarations[i % 12] : 0) : _detailMontantsDucsBO.MontantsDeclarations[i % 12];
                _detailMontantsDucsBO.IsBordereauxReguls[i] = ligneCotisation.IsBordereauxRegulByMois[i];
            }
            // The running total is written back to the line, which is what lets the next monthly
            // group continue from it.
            ligneCotisation.TotalMontantDeclaration = _detailMontantsDucsBO.TotalMontantDeclaration;
        }

        /// <summary>
        /// Scans the twelve months from indice and stops at the first month that has an amount. An
        /// assiette found first gives "Assiette", a cotisation found first gives "Cotisation", and
        /// when no month has either the result is also "Cotisation".
        /// </summary>
        private string GetTypeMontant(LigneCotisationAgregee ligneCotisation, DetailMontantsDucsBO _detailMontantsDucsBO, int indice)
        {
            bool hasAssiette = false, hasCotisation = false;
            for (int i = indice; i < 12 + indice; i++)
            {
                if (LigneCotisationAgregee.GetMontant(i, ligneCotisation.MontantsAssiettes) != null)
                {
                    hasAssiette = true;
                    break;
                }
                if (LigneCotisationAgregee.GetMontant(i, ligneCotisation.MontantsCotisations) != null)
                {
                    hasCotisation = true;
                    break;
                }

            }
            if (hasAssiette && hasCotisation)
            {
                return _assiette + " - " + _cotisation;
            }
            else if (hasAssiette)
            {
                return _assiette;
            }
            else
            {
                return _cotisation;
            }
        }

        /// <summary>
        /// Header text listing the establishment codes separated by commas, e.g. two establishments
        /// give "Etablissements " followed by both codes joined by a comma. A null or empty list
        /// leaves just the prefix.
        /// </summary>
        string GetCodesEtablissements(List<Etablissement> etablissements)
        {
            StringBuilder etablissementsCodeString = new StringBuilder("Etablissements ");
            if (etablissements != null && etablissements.Count > 0)
            {
                etablissementsCodeString = etablissementsCodeString.Append(etablissements[0].Code);
                for (int i = 1; etablissements.Count > 1 && i < etablissements.Count; i++)
                {
                    etablissementsCodeString = etablissementsCodeString.Append(",").Append(etablissements[i].Code);
                }
            }
            return etablissementsCodeString.ToString();
        }

        /// <summary>
        /// Period header with spelled-out month and year on both sides, separated by double spaces.
        /// A null date leaves its side blank.
        /// </summary>
        string GetPeriodes(UbiDate dateDebut, UbiDate dateFin)
        {
            return "Periode  de  " + ((dateDebut != null) ? string.Format("{0:MMMM yyyy}", dateDebut) : string.Empty) + "  à  " + ((dateFin != null) ? string.Format("{0:MMMM yyyy}", dateFin) : string.Empty);
        }

        /// <summary>
        /// A null or empty input gives an empty string. Otherwise the first character is uppercased
        /// with the current culture and the rest is kept as is.
        /// </summary>
        string UpperFirstLetter(string chaine)
        {
            if (string.IsNullOrEmpty(chaine))
            {

                return string.Empty;
            }
            return (char.ToUpper(chaine[0])).ToString() + chaine.Substring(1);


        }


        /// <summary>
        /// Recupere le montants suivant la periode
        /// </summary>
        /// <param name="periodicite">periodicite</param>
        /// <param name="indice">rang</param>
        /// <param name="typeColonne">Assiette - Cotisation</param>
        /// <param name="ligneDetailCotisation">ligne dettail de la cotisation</param>
        /// <returns>montants suivant la periode passer en parametre</returns>
        decimal? GetMontantByPeriode(string periodicite, int indice, string typeColonne, LigneCotisationAgregee ligneDetailCotisation, LigneDetailBulletin ligneDetailBulletin, bool isDetailCotisation)
        {
            // Returns null unless the periodicity and indice match a case. There is no case for
            // Mensuelle or any other label, for indice above 11 in quarters, above 5 in
            // half-years, or above 2 in years. Only the source selected by isDetailCotisation is
            // read, so callers pass null for the other. typeColonne equal to _assiette picks the
            // assiette property; anything else picks the cotisation.
            decimal? montantsReturn = null;
            switch (periodicite)
            {
                // Example: Trimestrielle with indice 2, typeColonne _assiette and
                // isDetailCotisation false returns the bulletin detail's
                // MontantAssietteTrimestre2.
                case _trimestrielle:
                    switch (indice)
                    {
                        case 0:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre0 : ligneDetailCotisation.MontantCotisationTrimestre0
                                : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre0 : ligneDetailBulletin.MontantCotisationTrimestre0;
                            break;
                        case 1:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre1 : ligneDetailCotisation.MontantCotisationTrimestre1
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre1 : ligneDetailBulletin.MontantCotisationTrimestre1;
                            break;
                        case 2:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre2 : ligneDetailCotisation.MontantCotisationTrimestre2
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre2 : ligneDetailBulletin.MontantCotisationTrimestre2;
                            break;
                        case 3:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre3 : ligneDetailCotisation.MontantCotisationTrimestre3
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre3 : ligneDetailBulletin.MontantCotisationTrimestre3;
                            break;
                        case 4:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre4 : ligneDetailCotisation.MontantCotisationTrimestre4
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre4 : ligneDetailBulletin.MontantCotisationTrimestre4;
                            break;
                        case 5:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre5 : ligneDetailCotisation.MontantCotisationTrimestre5
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre5 : ligneDetailBulletin.MontantCotisationTrimestre5;
                            break;
                        case 6:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre6 : ligneDetailCotisation.MontantCotisationTrimestre6
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre6 : ligneDetailBulletin.MontantCotisationTrimestre6;
                            break;
                        case 7:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre7 : ligneDetailCotisation.MontantCotisationTrimestre7
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre7 : ligneDetailBulletin.MontantCotisationTrimestre7;
                            break;
                        case 8:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre8 : ligneDetailCotisation.MontantCotisationTrimestre8
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre8 : ligneDetailBulletin.MontantCotisationTrimestre8;
                            break;
                        case 9:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre9 : ligneDetailCotisation.MontantCotisationTrimestre9
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre9 : ligneDetailBulletin.MontantCotisationTrimestre9;
                            break;
                        case 10:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre10 : ligneDetailCotisation.MontantCotisationTrimestre10
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre10 : ligneDetailBulletin.MontantCotisationTrimestre10;
                            break;
                        case 11:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteTrimestre11 : ligneDetailCotisation.MontantCotisationTrimestre11
                              : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteTrimestre11 : ligneDetailBulletin.MontantCotisationTrimestre11;
                            break;
                    }
                    break;
                case _semestrielle:
                    switch (indice)
                    {
                        case 0:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteSemestre0 : ligneDetailCotisation.MontantCotisationSemestre0
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteSemestre0 : ligneDetailBulletin.MontantCotisationSemestre0;
                            break;
                        case 1:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteSemestre1 : ligneDetailCotisation.MontantCotisationSemestre1
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteSemestre1 : ligneDetailBulletin.MontantCotisationSemestre1;
                            break;
                        case 2:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteSemestre2 : ligneDetailCotisation.MontantCotisationSemestre2
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteSemestre2 : ligneDetailBulletin.MontantCotisationSemestre2;
                            break;
                        case 3:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteSemestre3 : ligneDetailCotisation.MontantCotisationSemestre3
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteSemestre3 : ligneDetailBulletin.MontantCotisationSemestre3;
                            break;
                        case 4:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteSemestre4 : ligneDetailCotisation.MontantCotisationSemestre4
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteSemestre4 : ligneDetailBulletin.MontantCotisationSemestre4;
                            break;
                        case 5:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteSemestre5 : ligneDetailCotisation.MontantCotisationSemestre5
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteSemestre5 : ligneDetailBulletin.MontantCotisationSemestre5;
                            break;
                    }
                    break;
                case _annuelle:
                    switch (indice)
                    {
                        case 0:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteAnnee0 : ligneDetailCotisation.MontantCotisationAnnee0
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteAnnee0 : ligneDetailBulletin.MontantCotisationAnnee0;
                            break;
                        case 1:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteAnnee1 : ligneDetailCotisation.MontantCotisationAnnee1
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteAnnee1 : ligneDetailBulletin.MontantCotisationAnnee1;
                            break;
                        case 2:
                            montantsReturn = isDetailCotisation ? typeColonne.Equals(_assiette) ? ligneDetailCotisation.MontantAssietteAnnee2 : ligneDetailCotisation.MontantCotisationAnnee2
                               : typeColonne.Equals(_assiette) ? ligneDetailBulletin.MontantAssietteAnnee2 : ligneDetailBulletin.MontantCotisationAnnee2;
                            break;
                    }
                    break;
            }
            return montantsReturn;
        }

        /// <summary>
        /// Column label for a period, using DadsuCultureInfo month abbreviations, each capitalised.
        /// When the period starts exactly on the report end, only the start month is shown.
        /// Otherwise the start and end months are joined by " - ".
        /// </summary>
        string GetNomColonnePeriode(UbiDate dateDebut, UbiDate dateFin, UbiDate dateFinRapport)
        {
            return UpperFirstLetter(dateDebut.ToString("MMM yyyy", CultureInfoHelper.DadsuCultureInfo)) +
              (PaieOutils.CompareNullableProperty(dateDebut, dateFinRapport) == 0 ? "" : " - " + UpperFirstLetter(dateFin.ToString("MMM yyyy", CultureInfoHelper.DadsuCultureInfo)));

        }
        /// <summary>
        /// Registers the detail sub-report definition under its report name and subscribes the data
        /// handler. The base class's loading runs first.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            base.ChargeSousRapports();
            Report.LoadSubreportDefinition(ListeRapports.DSN_DetailMontantsDucs_NomRapport, ListeRapports.GetReportDefinition(ListeRapports.DSN_EditionDetailMontantsDucs_SousRapport_Fichier));
            Report.SubreportProcessing += ReportSubReportProcessing;
        }

        /// <summary>
        /// The viewer raises this for each sub-report instance it renders. Parameters 1 to 4 must
        /// be the establishment code, fraction, group start and group end, in that order, matching
        /// the fields GetLignesCotisation compares. Only the first value of each parameter is used.
        /// </summary>
        private void ReportSubReportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            e.DataSources.Add(new ReportDataSource(ListeRapports.DSN_DetailMontantsDucs_SousRapport_DS, GetLignesCotisation(e.Parameters[1].Values[0], e.Parameters[2].Values[0], e.Parameters[3].Values[0], e.Parameters[4].Values[0])));
        }


        /// <summary>
        /// Returns the lines of the first stored preview block whose four keys equal the given
        /// strings. When none matches it returns an empty list, so that sub-report renders without
        /// rows. The dates must equal the ToString text stored on the blocks, compared with string
        /// CompareTo.
        /// </summary>
        private object GetLignesCotisation(string codeEtablissement, string numeroFraction, string dateDebut, string dateFin)
        {
            List<DetailMontantsDucsBO> lignesCotisations = new List<DetailMontantsDucsBO>();
            foreach (DetailMontantsDucsBOForApercu detailMontantsDucsBOForApercu in _detailMontantsDucsBOForAppercus)
            {
                if (detailMontantsDucsBOForApercu.CodeEtablissement.CompareTo(codeEtablissement) == 0 &&
                    detailMontantsDucsBOForApercu.NumeroFraction.CompareTo(numeroFraction) == 0 &&
                    detailMontantsDucsBOForApercu.DateDebutGroupe.CompareTo(dateDebut) == 0 &&
                    detailMontantsDucsBOForApercu.DateFinGroupe.CompareTo(dateFin) == 0)
                {
                    // The block's own list is handed to the sub-report, and the search stops at
                    // the first match.
                    lignesCotisations = detailMontantsDucsBOForApercu.LignesCotisationAgregees;
                    break;
                }
            }
            return lignesCotisations;
        }
    }
}
