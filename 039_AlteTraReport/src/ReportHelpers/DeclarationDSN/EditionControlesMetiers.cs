/*
 * Runs business-rule checks on one or more DSN declarations and feeds the results to a
 * ReportViewer LocalReport, with one sub-report per check. The constructor calls PrepareListes,
 * which either uses the DSNPaieManager it was given or, for each listed declaration GUID, locks,
 * loads and checks that declaration. StartControlesDeclaration sends each requested employee
 * through the per-employee checks, then runs the declaration-level checks, then fills or prunes
 * empty results and blanks repeated labels. The surviving ControlesMetiersDeclaration objects
 * become the main data source, and SubReportProcessing later serves each one's lines to its
 * sub-report while releasing the previous one's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlteTra.Model.Main;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.Edition;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Cahier;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
	/// <summary>
	/// Holds the check results for all declarations in _listeControlesDeclarations, in the order
	/// the main report lists them, so that sub-report row number N maps to index N-1.
	/// </summary>
	public class EditionControlesMetiers : AlteTra.Report.ReportHelpers.Main.EditionInReportViewer
	{
		readonly PaieOutils.InfosLogicielPaie _infosLogicielPaie;
        readonly IPaieMainManager _paieMainManager;
        /// <summary>
        /// Null when the caller passes no manager; PrepareListes then points it at each freshly
        /// loaded declaration in turn and sets it back to null afterwards. Its value at
        /// construction decides which branch PrepareListes takes.
        /// </summary>
        DSNPaieManager _dsnPaieManager;
		readonly ControlesMetiersDSNParametres _parametres;
		readonly List<Guid> _listeDSNs;
		/// <summary>
		/// One entry per declaration and requested check that survives pruning in
		/// StartControlesDeclaration; this is both the report's main data source and the list
		/// indexed by SubReportProcessing.
		/// </summary>
		readonly List<ControlesMetiersDeclaration> _listeControlesDeclarations;

		/// <summary>
		/// Groups employees by NIR within one declaration. SalarieControleMetierSalariePrepare
		/// fills it and AutreControleMetierSalaries reads it and resets it to null, so duplicates
		/// are only found inside a single declaration.
		/// </summary>
		Dictionary<string, List<FDSNSalarie>> _nirSalaries;
		/// <summary>
		/// Number of releases done by SupprimeObjetsImprimes since the last
		/// DADSUPaieHelper.LibereMemoire call; it goes back to 0 when it reaches 100.
		/// </summary>
		int _count;

		/// <summary>
		/// Index of the check last handed to a sub-report; SupprimeObjetsImprimes releases that
		/// entry before the next one is served.
		/// </summary>
		int _numeroControleDeclarationImprime = -1;
		/// <summary>
		/// True until the first sub-report request, when there is no previously served check to
		/// release.
		/// </summary>
		bool _firstSubReportProcessing = true;

		/// <summary>
		/// All checks run eagerly here, before the report is shown; if PrepareListes sets
		/// Cancelled, no data source and no parameters are added.
		/// </summary>
		internal EditionControlesMetiers(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs, ControlesMetiersDSNParametres parametres) : base(localReport,
            AlteTra.Report.ReportDesign.ListeRapports.DSN_ControlesMetiersDsn_Fichier , infosLogicielPaie, dejaBloque)
        {

			// Capacity covers the case where every requested check is kept for every declaration;
			// for example, 3 DSNs and 4 checks reserve 12 slots.
			_listeControlesDeclarations = new List<ControlesMetiersDeclaration>(listeDSNs.Count * parametres.ControlesMetiersATraiter.Count);

			_infosLogicielPaie = infosLogicielPaie;
			_paieMainManager = paieMainManager;
			_dsnPaieManager = dsnPaieManager;
			_parametres = parametres;
			_listeDSNs = listeDSNs;

            PrepareListes(infosLogicielPaie, asyncProgress);
            if (Cancelled)
                return;

            // In ReportViewer, the data source name must match the dataset name used by the report
            // definition.
            Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationDSN_ControlesMetiersDeclaration", _listeControlesDeclarations));

			AddParametre("Titre", titre);
			AddParametre("Societe", EditionDADSUHelper.GetNomSocieteRaisonSociale(paieMainManager));
			AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));
		}

		/// <summary>
		/// Creates one empty result holder per requested check, in ControlesMetiersATraiter order,
		/// all carrying the same declaration label; StartControlesDeclaration later fills, removes
		/// or relabels them.
		/// </summary>
		private List<ControlesMetiersDeclaration> InitListeControlesDeclarationCourante(DSNPaieManager dsnPaieManager, string libelleDeclaration)
		{
			List<ControlesMetiersDeclaration> listeControlesDeclaration = new List<ControlesMetiersDeclaration>(_parametres.ControlesMetiersATraiter.Count);

			int cpt = 0;
			foreach (ControlesMetiersDSNParametres.ControleMetierEnum controle in _parametres.ControlesMetiersATraiter)
			{
				listeControlesDeclaration.Add(new ControlesMetiersDeclaration(dsnPaieManager, libelleDeclaration, controle, _parametres.GetLibelleControleMetier(controle)));
				cpt++;
			}

			return listeControlesDeclaration;
		}
		
        /// <summary>
        /// annule stays true unless at least one declaration is fully checked, so the edition is
        /// cancelled when every GUID is missing or fails to lock. A failed load sets Cancelled and
        /// returns at once, which skips the remaining GUIDs.
        /// </summary>
        private void PrepareListes(AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
		{
            bool annule = true;

            List<ControlesMetiersDeclaration> listeControlesDeclarationCourante = null;
			if (_dsnPaieManager == null)
			{
				foreach (Guid guid in _listeDSNs)
				{
					// A GUID with no stored declaration is skipped with no AddNonImprimee entry,
					// unlike a declaration whose lock fails.
					IDSNAncetre dsnAncetre = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(guid);
					if (dsnAncetre != null)
					{
                        // On doit toujours passer dans le blocage.
                        using (AlteTra.Model.Declarations.DeclarationsHelper.Blocage blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage.NewBlocagePosteClient(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.DSN_Impression, guid, _paieMainManager))
                        {
                            // All work for this declaration stays inside the using block, so the
                            // lock is disposed on every path, including the early return after a
                            // failed load.
                            if (blocage.OK)
                            {
                                if (!dsnAncetre.Initialisee)
                                {
                                    // Si la DSN n'a pas été initialisée on essaie de le faire
                                    var reg = _paieMainManager.DeclarationDSNManager.RegenererDSN(guid, _infosLogicielPaie, 0);
                                    // The declaration is read again after regeneration so that the
                                    // manager below wraps the regenerated object rather than the
                                    // stale one.
                                    dsnAncetre = _paieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(guid);
                                }

                                // A new manager is built per declaration; resetting the field to
                                // null below keeps it null between iterations.
                                _dsnPaieManager = new DSNPaieManager(dsnAncetre, _infosLogicielPaie);
                                listeControlesDeclarationCourante = InitListeControlesDeclarationCourante(_dsnPaieManager, GetLibelleDeclaration(dsnAncetre));
                                // A false result from the load cancels the whole edition, not just
                                // this declaration.
                                Cancelled = !_dsnPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(infosLogicielPaie.MarqueLogicielPaie, null, asyncProgress);
                                if (!Cancelled)
                                {
                                    // The holders are appended only after
                                    // StartControlesDeclaration has pruned them, so removed empty
                                    // checks never reach the report.
                                    StartControlesDeclaration(_dsnPaieManager.Dsn, listeControlesDeclarationCourante);
                                    _listeControlesDeclarations.AddRange(listeControlesDeclarationCourante);
                                    annule = false;
                                }
                                _dsnPaieManager = null;
                                if (Cancelled)
                                    return;
                            }
                            else
                            {
                                // Le blocage a échoué
                                AddNonImprimee(dsnAncetre.Libelle);
                            }
                        }
					}
				}
			}
			else
			{
                // With a manager supplied by the caller, no locking, regeneration or loading
                // happens here; the checks run directly on _dsnPaieManager.Dsn.
                listeControlesDeclarationCourante = InitListeControlesDeclarationCourante(_dsnPaieManager, GetLibelleDeclaration(_dsnPaieManager.Dsn.DSNStockee));
                StartControlesDeclaration(_dsnPaieManager.Dsn, listeControlesDeclarationCourante);
                _listeControlesDeclarations.AddRange(listeControlesDeclarationCourante);
                annule = false;
			}

            if (annule)
                Cancelled = true;
		}

		private string GetLibelleDeclaration(IDSNAncetre dsn)
		{
			return dsn.Libelle;
		}

		#region contrôles métier

		/// <summary>
		/// Merges each input period into periodesFusionnees. It joins the period to the first
		/// stored period that overlaps it or touches it by one day, and appends it when no stored
		/// period matches.
		/// </summary>
		private void FusionnePeriodes(ref List<Periode> periodesFusionnees, List<Periode> periodes)
		{
			foreach (Periode periode in periodes)
			{
				// An open start or end becomes one day after DateTime.MinValue or one day before
				// DateTime.MaxValue, so the AddDays(1) and AddDays(-1) calls on stored periods
				// stay in range.
				UbiDate debut = periode.DebutPeriode != null ? periode.DebutPeriode : UbiDate.FromNullableDateTime(DateTime.MinValue + new TimeSpan(1, 0, 0, 0));
				UbiDate fin = periode.FinPeriode != null ? periode.FinPeriode : UbiDate.FromNullableDateTime(DateTime.MaxValue - new TimeSpan(1, 0, 0, 0));

				Periode periodeCourante = null;
				foreach (Periode periodeFusionnee in periodesFusionnees)
				{
					// The one-day shifts make adjacent periods merge: 01/03–10/03 and 11/03–15/03
					// become 01/03–15/03, because 11/03 <= 10/03 + 1 and 15/03 >= 01/03 - 1. By
					// contrast, 01/03–10/03 and 12/03–15/03 stay separate.
					if (AlteTra.Model.Main.PaieOutils.CompareNullableProperty(debut, periodeFusionnee.FinPeriode.AddDays(1)) <= 0
						&& AlteTra.Model.Main.PaieOutils.CompareNullableProperty(fin, periodeFusionnee.DebutPeriode.AddDays(-1)) >= 0)
					{
						periodeCourante = periodeFusionnee;
						break;
					}
				}

				if (periodeCourante == null)
				{
					// Stored entries are new Periode objects, so widening them in the else branch
					// never alters the caller's periods.
					periodesFusionnees.Add(new Periode(debut, fin));
				}
				else
				{
					if (debut < periodeCourante.DebutPeriode)
						periodeCourante.DebutPeriode = debut;

					if (fin > periodeCourante.FinPeriode)
						periodeCourante.FinPeriode = fin;
				}
			}
		}

		/// <summary>
		/// Returns the days of the contract, clipped to the declared period, that no remuneration
		/// or suspension period covers. When both lists are empty the result is empty, so a
		/// contract with nothing declared gets no gap line.
		/// </summary>
		private List<Periode> CherchePeriodesVides(Periode periodeDeclaree, FDSNContrat fContrat, List<Periode> periodesRemunerations, List<Periode> periodesAbsences)
		{
			List<Periode> resultat = new List<Periode>();

			List<Periode> periodesTravailles = new List<Periode>();
			FusionnePeriodes(ref periodesTravailles, periodesRemunerations);
			FusionnePeriodes(ref periodesTravailles, periodesAbsences);
			// The gap scan below compares neighbours in list order, so it depends on this sort.
			periodesTravailles.Sort();

			List<Periode> intersticesPeriodesTravaillees = new List<Periode>();

			if (periodesTravailles.Count > 0)
			{
				// The contract start falls back to the declaration start when missing and is
				// raised to it when earlier.
				UbiDate debutContrat = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fContrat.DateDebut));
				if (debutContrat == null || debutContrat < periodeDeclaree.DebutPeriode)
					debutContrat = periodeDeclaree.DebutPeriode;

				// The end is the actual end date if present, otherwise the planned end date. It is
				// capped at the declaration end, and the declaration end is used when neither date
				// exists.
				UbiDate finContrat = null;
				if (fContrat.FinContrat != null && fContrat.FinContrat.DateFinContrat != null)
					finContrat = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fContrat.FinContrat.DateFinContrat));

				if (finContrat == null)
					finContrat = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fContrat.DateFinPrevisionnelle));

				if (finContrat == null || finContrat > periodeDeclaree.FinPeriode)
					finContrat = periodeDeclaree.FinPeriode;

				// Leading gap: with a declaration of 01/03–31/03 and a first covered period of
				// 05/03–31/03, the gap is 01/03–04/03.
				if (debutContrat < periodesTravailles[0].DebutPeriode)
					resultat.Add(new Periode(debutContrat, periodesTravailles[0].DebutPeriode.AddDays(-1)));

				for (int iIndex = 0; iIndex < periodesTravailles.Count - 1; iIndex++)
				{
					Periode periodeCourante = periodesTravailles[iIndex];
					Periode periodeSuivante = periodesTravailles[iIndex + 1];

					// Inner gaps are clipped to the contract span; a gap lying wholly outside it
					// ends up with debut > fin and is dropped.
					if (periodeCourante.FinPeriode < periodeSuivante.DebutPeriode)
					{
						UbiDate debut = periodeCourante.FinPeriode.AddDays(1);
						UbiDate fin = periodeSuivante.DebutPeriode.AddDays(-1);
						if (debut < debutContrat)
							debut = debutContrat;
						if (fin > finContrat)
							fin = finContrat;

						if (debut <= fin)
							resultat.Add(new Periode(debut, fin));
					}
				}

				// Trailing gap, from the day after the last covered period up to the contract end.
				if (periodesTravailles[periodesTravailles.Count - 1].FinPeriode < finContrat)
					resultat.Add(new Periode(periodesTravailles[periodesTravailles.Count - 1].FinPeriode.AddDays(1), finContrat));
			}

			return resultat;
		}

		/// <summary>
		/// For each contract, collects the remuneration periods (S21.G00.51) and reports
		/// overlapping pairs. For monthly or historical-recovery declarations it also reports days
		/// in the declared period that no remuneration or suspension (S21.G00.65) covers.
		/// </summary>
		private void SalarieControleMetierPeriodePaie(DSNPaie dsn, FDSNSalarie fSalarie, ControlesMetiersDeclaration controle)
		{
			Periode periodeDeclaree = new Periode(UbiDate.FromNullableDateTime(dsn.DebutPeriode), UbiDate.FromNullableDateTime(dsn.FinPeriode));

			foreach (FDSNContrat fContrat in fSalarie.Contrats)
			{
                //objectif : remplir la liste des rémunérations sur toute la période
				List<Periode> periodesRemunerationsToutesPaies = new List<Periode>();
				
				UbiDate debutContrat = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fContrat.DateDebut));
				// After P02V01, this contract number decides which remuneration blocks belong to
				// the contract.
				RubriqueDonnee rubriqueNumeroContrat = FindPremiereRubriqueDonnee(fContrat.Groupe, "S21.G00.40", "S21.G00.40.009");

                // Up to P02V01 the pay records sit under each contract; in later versions they sit
                // under the employee and are filtered below by contract number.
                var paies = dsn.VersionDSN <= VersionDSN_Cahier.P02V01 ? fContrat.Paies : fSalarie.Paies;

                // Maps each Periode instance created below to its block's nature code; it is
                // filled only from P03V01 on.
                Dictionary<Periode, string> codeNatures = new Dictionary<Periode, string>();

                foreach (FDSNPaie fPaieParActivite in paies)
				{
					List<RubriqueGroupe> rubriquesGroupesParPeriodeRemuneration = FindRubriquesGroupes(fPaieParActivite.Groupe, "S21.G00.51");
					List<Periode> periodesRemunerationsParPaie = new List<Periode>(rubriquesGroupesParPeriodeRemuneration.Count);

					foreach (RubriqueGroupe fPeriodeRemuneration in rubriquesGroupesParPeriodeRemuneration)
					{
						RubriqueDonnee numeroContrat = FindPremiereRubriqueDonnee(fPeriodeRemuneration, "S21.G00.51", "S21.G00.51.010");
						// After P02V01, a block is skipped when either contract number is missing
						// or the two differ.
						if (dsn.VersionDSN > VersionDSN_Cahier.P02V01 && (numeroContrat == null || rubriqueNumeroContrat == null || numeroContrat.Valeur != rubriqueNumeroContrat.Valeur))
							continue;

						RubriqueDonnee rubriqueDade = FindPremiereRubriqueDonnee(fPeriodeRemuneration, "S21.G00.51", "S21.G00.51.001");
						RubriqueDonnee rubriqueDafe = FindPremiereRubriqueDonnee(fPeriodeRemuneration, "S21.G00.51", "S21.G00.51.002");
						// A missing start or end rubric leaves a null bound in the period.
						periodesRemunerationsParPaie.Add(new Periode(UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(rubriqueDade != null ? rubriqueDade.Valeur : null)), UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(rubriqueDafe != null ? rubriqueDafe.Valeur : null))));

                        if (dsn.VersionDSN >= VersionDSN_Cahier.P03V01)
                        {
                            // The period just added is the last element, so it is paired with the
                            // nature code of the current block.
                            Periode periodeLimitee = periodesRemunerationsParPaie[periodesRemunerationsParPaie.Count - 1];
                            codeNatures.Add(periodeLimitee, fPeriodeRemuneration.RubriqueNature.GetCodeNatureRubrique());
                        }
						
					}

					periodesRemunerationsParPaie.Sort();
					periodesRemunerationsToutesPaies.AddRange(periodesRemunerationsParPaie);
				}

				// Periods are sorted per pay record and then again across all of them, so the
				// overlap scan sees them in order.
				periodesRemunerationsToutesPaies.Sort();

                // contrôle : les périodes de paie d'un même contrat ne doivent pas se chevaucher
                if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique || dsn.DSNNature == NatureDSN.FinContrat || dsn.DSNNature == NatureDSN.FinContratUnique)
                {
					List<Periode> periodesContratIdentiques = new List<Periode>();
                    // i starts at 1 and is incremented at the end of the body; each pass tests
                    // period i against earlier periods.
                    for (int i = 1; i < periodesRemunerationsToutesPaies.Count; )
                    {
                        Periode periodeIdentique = null;

                        // Up to P02V01 only consecutive periods are compared. For example, 01–15
                        // followed by 10–31 overlap because 10 <= 15, and so do periods that share
                        // a single boundary day.
                        if (Convert.ToInt32(dsn.VersionDSN) <= Convert.ToInt32(VersionDSN_Cahier.P02V01))
                        {
                            UbiDate finPeriodePrecedente = periodesRemunerationsToutesPaies[i - 1].FinPeriode;
                            UbiDate debutPeriodeCourante = periodesRemunerationsToutesPaies[i].DebutPeriode;

                            if (AlteTra.Model.Main.PaieOutils.CompareNullableProperty(debutPeriodeCourante, finPeriodePrecedente) <= 0)
                            {
                                // il n'y a pas d'écart entre les deux constituant un chevauchement, on récupère la période précédente
                                periodeIdentique = periodesRemunerationsToutesPaies[i - 1];
                            }
                        }
                        else
                        {
                            // In later versions period i is compared with every earlier period
                            // that has the same nature code, and the first match that overlaps is
                            // reported.
                            string codeNature = string.Empty;
                            if (codeNatures.ContainsKey(periodesRemunerationsToutesPaies[i]))
                                codeNature = codeNatures[periodesRemunerationsToutesPaies[i]];

                            for (int j = 0; j < i; j++)
                            {
                                if (codeNatures.ContainsKey(periodesRemunerationsToutesPaies[j]) && AlteTra.Model.Main.PaieOutils.CompareNullableProperty(codeNature, codeNatures[periodesRemunerationsToutesPaies[j]]) == 0)
                                {
                                    UbiDate finPeriodePrecedente = periodesRemunerationsToutesPaies[j].FinPeriode;
                                    UbiDate debutPeriodeCourante = periodesRemunerationsToutesPaies[i].DebutPeriode;

                                    // A period whose start and end equal those of a period already
                                    // reported is not reported again.
                                    Periode periodeExistante = periodesContratIdentiques.Find(delegate(Periode item) { return item.DebutPeriode == periodesRemunerationsToutesPaies[i].DebutPeriode && item.FinPeriode == periodesRemunerationsToutesPaies[i].FinPeriode; });

                                    if (periodeExistante == null && AlteTra.Model.Main.PaieOutils.CompareNullableProperty(debutPeriodeCourante, finPeriodePrecedente) <= 0)
                                    {
                                        periodeIdentique = periodesRemunerationsToutesPaies[j];
                                        periodesContratIdentiques.Add(periodesRemunerationsToutesPaies[i]);
                                        break;
                                    }
                                }
                            }
                        }

                        // Each overlap adds one line giving the contract and both remuneration
                        // ranges, with the earlier period first.
                        if (periodeIdentique != null)
                        {
                            // le contrôle a échoué
                            var dateDebutPeriode = periodeIdentique.DebutPeriode;
                            var dateFinPeriode = periodeIdentique.FinPeriode;

                            var dateDebutVSPeriode = periodesRemunerationsToutesPaies[i].DebutPeriode;
                            var dateFinVSPeriode = periodesRemunerationsToutesPaies[i].FinPeriode;

                            StringBuilder sb = new StringBuilder();
                            StringBuilderAppendValeurContrat(ref sb, fContrat);
                            sb.AppendLine();
                            sb.AppendFormat("Rémunération du {0} au {1}", dateDebutPeriode != null ? dateDebutPeriode.ToString() : "", dateFinPeriode != null ? dateFinPeriode.ToString() : "");
                            sb.AppendLine();
                            sb.AppendFormat("Rémunération du {0} au {1}", dateDebutVSPeriode != null ? dateDebutVSPeriode.ToString() : "", dateFinVSPeriode != null ? dateFinVSPeriode.ToString() : "");
                            sb.AppendLine();

                            controle.AjouterLigne(fSalarie, sb.ToString(), "Les périodes de paie pour un même contrat ne doivent pas se chevaucher");
                        }
                        i++;
                    }
                }


				// The gap check runs only for these two natures, even though the overlap check
				// above also runs for end-of-contract declarations.
				if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique) // Contrôle spécial pour les déclarations mensuelles
				{
					// Si le contrat est déjà fini (la date de fin prévisionnelle du contrat est antérieure à la date de début de la déclaration), 
					// on ne teste pas les suspensions pour savoir si elles couvrent toute la période du contrat
					UbiDate dateFinPrev = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(fContrat.DateFinPrevisionnelle));
					UbiDate debutGroupe = UbiDate.FromNullableDateTime(fContrat.Groupe.DebutPeriode);
					// A planned end equal to the group start also skips the check, because only a
					// strictly later planned end passes.
					if (dateFinPrev == null || dateFinPrev > debutGroupe)
					{
						List<RubriqueGroupe> rubriquesGroupesParPeriodeSuspension = FindRubriquesGroupes(fContrat.Groupe, "S21.G00.65");
						List<Periode> periodesSuspensionsContrat = new List<Periode>(rubriquesGroupesParPeriodeSuspension.Count);
						foreach (RubriqueGroupe fPeriodeSuspension in rubriquesGroupesParPeriodeSuspension)
						{
							RubriqueDonnee rubriqueDebutCondition = FindPremiereRubriqueDonnee(fPeriodeSuspension, "S21.G00.65", "S21.G00.65.002");
							RubriqueDonnee rubriqueFinCondition = FindPremiereRubriqueDonnee(fPeriodeSuspension, "S21.G00.65", "S21.G00.65.003");
							UbiDate debutPeriode = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(rubriqueDebutCondition != null ? rubriqueDebutCondition.Valeur : null));
							UbiDate finPeriode = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(rubriqueFinCondition != null ? rubriqueFinCondition.Valeur : null));

							// Suspensions with neither date are ignored; one-sided ones keep a
							// null bound, which FusionnePeriodes widens to the extreme date.
							if (debutPeriode != null || finPeriode != null)
							{
								periodesSuspensionsContrat.Add(new Periode(debutPeriode, finPeriode));
							}
						}

						periodesSuspensionsContrat.Sort();

						List<Periode> periodesVides = CherchePeriodesVides(periodeDeclaree, fContrat, periodesRemunerationsToutesPaies, periodesSuspensionsContrat);

						foreach (Periode periodeVide in periodesVides)
						{
							StringBuilder sb = new StringBuilder();
							StringBuilderAppendValeurContrat(ref sb, fContrat);
							string libelleControle;
							// A one-day gap is worded as a single date, and a longer gap as a
							// range.
							if (periodeVide.DebutPeriode == periodeVide.FinPeriode)
								libelleControle = "La déclaration contient une date non couverte par une rémunération ou par une suspension temporaire de l'exécution du contrat : le " + periodeVide.DebutPeriode;
							else 
								libelleControle = "La déclaration contient une période non couverte par une rémunération ou par une suspension temporaire de l'exécution du contrat : du " + periodeVide.DebutPeriode + " au " + periodeVide.FinPeriode;
							controle.AjouterLigne(fSalarie, sb.ToString(), libelleControle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Reports bonus attachment periods (S21.G00.52) that start before the contract start or
		/// end after its actual end date. Each side is tested only when both dates involved are
		/// present, so a contract with no end record is checked on the start side only.
		/// </summary>
		private void SalarieControleMetierPrimes(DSNPaie dsn, FDSNSalarie fSalarie, ControlesMetiersDeclaration controle)
		{
			foreach (FDSNContrat fContrat in fSalarie.Contrats)
			{
				RubriqueDonnee numeroCotntrat = FindPremiereRubriqueDonnee(fContrat.Groupe, "S21.G00.40", "S21.G00.40.009");

				List<RubriqueGroupe> rubriquesRattachementType = null;
				// Up to P02V01 the bonus blocks sit under the contract; in later versions they sit
				// under the employee and are matched by contract number.
				if (dsn.VersionDSN <= VersionDSN_Cahier.P02V01)
					rubriquesRattachementType = FindRubriquesGroupes(fContrat.Groupe, "S21.G00.52");
				else
					rubriquesRattachementType = FindRubriquesGroupes(fSalarie.Groupe, "S21.G00.52");

				if (rubriquesRattachementType.Count > 0)
				{
					DateTime? dateDebutContrat = DADSUDateHelper.StringToNullableDateTime(fContrat.DateDebut);
					for (int i = 0; i < rubriquesRattachementType.Count; i++)
					{
						RubriqueGroupe groupeRattachementType = rubriquesRattachementType[i];
						RubriqueDonnee numeroContratPrimes = FindPremiereRubriqueDonnee(groupeRattachementType, "S21.G00.52", "S21.G00.52.006");
						
						if (dsn.VersionDSN > VersionDSN_Cahier.P02V01 && (numeroContratPrimes == null || numeroCotntrat == null || numeroContratPrimes.Valeur != numeroCotntrat.Valeur))
							continue;

						RubriqueDonnee dateDebut = FindPremiereRubriqueDonnee(groupeRattachementType, "S21.G00.52", "S21.G00.52.003");
						RubriqueDonnee dateFin = FindPremiereRubriqueDonnee(groupeRattachementType, "S21.G00.52", "S21.G00.52.004");

						DateTime? debut = DADSUDateHelper.StringToNullableDateTime(dateDebut != null ? dateDebut.Valeur : null);
						DateTime? fin = DADSUDateHelper.StringToNullableDateTime(dateFin != null ? dateFin.Valeur : null);

						// A bonus period can produce two lines, one for each bound that falls
						// outside the contract.
						if (debut != null && dateDebutContrat != null && debut < dateDebutContrat)
						{
							StringBuilder sb = new StringBuilder();
							StringBuilderAppendValeurContrat(ref sb, fContrat);
							StringBuilderAppendValeurConcernee(ref sb, "S21.G00.40.001", dateDebutContrat);
							StringBuilderAppendValeurConcernee(ref sb, "S21.G00.52.003", debut);
							controle.AjouterLigne(fSalarie, sb.ToString(), "Les périodes de rattachement des primes ne peuvent pas être en dehors de la période du contrat de travail");
						}

						if (fin != null && fContrat.FinContrat != null)
						{
							DateTime? finContratDateFinContrat = DADSUDateHelper.StringToNullableDateTime(fContrat.FinContrat.DateFinContrat);
							if (finContratDateFinContrat != null && fin > finContratDateFinContrat)
							{
								StringBuilder sb = new StringBuilder();
								StringBuilderAppendValeurContrat(ref sb, fContrat);
								StringBuilderAppendValeurConcernee(ref sb, "S21.G00.52.004", fin);
								StringBuilderAppendValeurConcernee(ref sb, "S21.G00.62.001", finContratDateFinContrat);
								controle.AjouterLigne(fSalarie, sb.ToString(), "Les périodes de rattachement des primes ne peuvent pas être en dehors de la période du contrat de travail");
							}
						}

					}
				}
			}
		}

        /// <summary>
        /// Applies only when the stored declaration is an IDSNSignalementAncetre. One employee can
        /// get two lines, one when the employee event cannot be found and one when the report's
        /// status is not Envoyee.
        /// </summary>
        private void SalarieControleMetierSignalements(DSNPaie dsn, FDSNSalarie fSalarie, ControlesMetiersDeclaration controle)
        {
            IDSNSignalementAncetre signalement = dsn.DSNStockee as IDSNSignalementAncetre;
            if (signalement == null)
                return;

            ISalarieEvenementDSN evenement = _paieMainManager.DeclarationDSNManager.GetSalarieEvenementDSNByPK(signalement.IdSalarieEvenementDSN);
            if (evenement == null)
            {
                // The wording depends on the nature: work-stoppage natures, end-of-contract
                // natures, then everything else.
                if (dsn.DSNNature == NatureDSN.ArretTravail || dsn.DSNNature == NatureDSN.RepriseArretTravail)
                    controle.AjouterLigne(fSalarie, "", "Attention, le signalement n'est pas rattaché à un évènement d'arrêt de travail");
                else if (dsn.DSNNature == NatureDSN.FinContrat || dsn.DSNNature == NatureDSN.FinContratUnique)
                    controle.AjouterLigne(fSalarie,"", "Attention, le signalement n'est pas rattaché à un évènement de fin de contrat de travail");
                else
                    controle.AjouterLigne(fSalarie, "", "Attention, le signalement n'est pas rattaché à un évènement");
            }

            if (signalement.Statut != StatutDSN.Envoyee)
                controle.AjouterLigne(fSalarie, "", "Le signalement n'a pas été envoyé"); 
        }

		/// <summary>
		/// Reports the given quota rubric when its decimal value is over 22; for example "23" is
		/// reported and "22" is not. A missing rubric is skipped.
		/// </summary>
		private void ControleRubriqueQuotite(FDSNSalarie fSalarie, FDSNContrat fContrat, string numeroRubriqueQuotite, RubriqueDonnee rubriqueUnite, ControlesMetiersDeclaration controle)
		{
			RubriqueDonnee rubriqueQuotite = FindPremiereRubriqueDonnee(fContrat.Groupe, "S21.G00.40", numeroRubriqueQuotite);

			if (rubriqueQuotite != null)
			{
				if (DADSUDecimalHelper.StringToDecimal(rubriqueQuotite.Valeur) > 22)
				{
					StringBuilder sb = new StringBuilder();
					StringBuilderAppendValeurContrat(ref sb, fContrat);
					StringBuilderAppendValeurConcernee(ref sb, "S21.G00.40.011", rubriqueUnite.Valeur);
					StringBuilderAppendValeurConcernee(ref sb, numeroRubriqueQuotite, rubriqueQuotite.Valeur);

					controle.AjouterLigne(fSalarie, sb.ToString(), "Un salarié avec une durée de travail exprimée en jours ne devrait pas avoir une quotité de travail ou une quotité de référence pour la catégorie du salarié supérieure à 22 jours mensuels");
				}
			}
		}

		private void SalarieControleMetierDureeTravail(FDSNSalarie fSalarie, ControlesMetiersDeclaration controle)
		{
			foreach (FDSNContrat fContrat in fSalarie.Contrats)
			{
				RubriqueDonnee rubriqueUnite = FindPremiereRubriqueDonnee(fContrat.Groupe, "S21.G00.40", "S21.G00.40.011");
				if (rubriqueUnite != null)
				{
					// Only units "12" and "20" trigger the check; rubrics .012 and .013 are tested
					// separately, so one contract can get two lines.
					if (rubriqueUnite.Valeur == "12" || rubriqueUnite.Valeur == "20")
					{
						ControleRubriqueQuotite(fSalarie, fContrat, "S21.G00.40.012", rubriqueUnite, controle);
						ControleRubriqueQuotite(fSalarie, fContrat, "S21.G00.40.013", rubriqueUnite, controle);
					}
				}
			}
		}

		/// <summary>
		/// A missing start or end counts as unbounded, so two contracts overlap unless one ends
		/// strictly before the other starts. For example, A 01/01–31/03 and an open-ended B from
		/// 01/04 do not overlap; when contracts do overlap, each one lacking a contract number gets
		/// its own line.
		/// </summary>
		private void ControleChevauchementContrat(FDSNSalarie fSalarie, FDSNContrat fContrat1, FDSNContrat fContrat2, ControlesMetiersDeclaration controle)
		{
			DateTime? dateDebut1 = DADSUDateHelper.StringToNullableDateTime(fContrat1.DateDebut);
			DateTime? dateFin1 = DADSUDateHelper.StringToNullableDateTime(fContrat1.FinContrat == null ? null : fContrat1.FinContrat.DateFinContrat);
			
			DateTime? dateDebut2 = DADSUDateHelper.StringToNullableDateTime(fContrat2.DateDebut);
			DateTime? dateFin2 = DADSUDateHelper.StringToNullableDateTime(fContrat2.FinContrat == null ? null : fContrat2.FinContrat.DateFinContrat);

			if (
				(dateDebut1 == null || dateFin2 == null || dateDebut1 <= dateFin2)
				&& (dateFin1 == null || dateDebut2 == null || dateFin1 >= dateDebut2)
			)
			{
				RubriqueDonnee numeroContrat1 = FindPremiereRubriqueDonnee(fContrat1.Groupe, "S21.G00.40", "S21.G00.40.009");
				RubriqueDonnee numeroContrat2 = FindPremiereRubriqueDonnee(fContrat2.Groupe, "S21.G00.40", "S21.G00.40.009");

				if (numeroContrat1 == null || string.IsNullOrEmpty(numeroContrat1.Valeur))
				{
					StringBuilder sb = new StringBuilder();
					StringBuilderAppendValeurContrat(ref sb, fContrat1);
					StringBuilderAppendValeurConcernee(ref sb, "S21.G00.40.009", string.Empty);
					controle.AjouterLigne(fSalarie, sb.ToString(), "Le salarié dispose de plusieurs contrats qui se chevauchent ne disposant pas de numéro de contrat");
				}

				if (numeroContrat2 == null || string.IsNullOrEmpty(numeroContrat2.Valeur))
				{
					StringBuilder sb = new StringBuilder();
					StringBuilderAppendValeurContrat(ref sb, fContrat2);
					StringBuilderAppendValeurConcernee(ref sb, "S21.G00.40.009", string.Empty);
					controle.AjouterLigne(fSalarie, sb.ToString(), "Le salarié dispose de plusieurs contrats qui se chevauchent ne disposant pas de numéro de contrat");
				}
			}
		}

		/// <summary>
		/// A contract whose start date gives null is reported and never used as the first of a
		/// pair, but it can still appear second, where its start counts as unbounded. Using j &gt;
		/// i checks each pair once.
		/// </summary>
		private void SalarieControleMetierContrat(FDSNSalarie fSalarie, ControlesMetiersDeclaration controle)
		{
			for (int i = 0; i < fSalarie.Contrats.Count; i++)
			{
				FDSNContrat fContrat = fSalarie.Contrats[i];
				if (DADSUDateHelper.StringToNullableDateTime(fContrat.DateDebut) == null)
				{
					StringBuilder sb = new StringBuilder();
					StringBuilderAppendValeurConcernee(ref sb, "S21.G00.40.001", fContrat.DateDebut);
					controle.AjouterLigne(fSalarie, sb.ToString(), "La date de début de contrat est vide");
				}
				else
				{
					for (int j = i + 1; j < fSalarie.Contrats.Count; j++)
					{
						ControleChevauchementContrat(fSalarie, fContrat, fSalarie.Contrats[j], controle);
					}
				}
			}
		}

		/// <summary>
		/// Skips an empty NIR and the two listed literal values, then files the employee under its
		/// NIR for AutreControleMetierSalaries; the dictionary is created on first use.
		/// </summary>
		private void SalarieControleMetierSalariePrepare(FDSNSalarie fSalarie, ControlesMetiersDeclaration controle)
		{
			if (string.IsNullOrEmpty(fSalarie.NIR) || fSalarie.NIR == "1999999999999" || fSalarie.NIR == "2999999999999")
				return;

			if (_nirSalaries == null)
				_nirSalaries = new Dictionary<string, List<FDSNSalarie>>();

			if (!_nirSalaries.ContainsKey(fSalarie.NIR))
				_nirSalaries.Add(fSalarie.NIR, new List<FDSNSalarie>());

			_nirSalaries[fSalarie.NIR].Add(fSalarie);
		}

		/// <summary>
		/// Every employee who shares a NIR with another gets a line, so a pair of duplicates yields
		/// two lines. The map is cleared at the end so the next declaration starts empty.
		/// </summary>
		private void AutreControleMetierSalaries(ControlesMetiersDeclaration controle)
		{
			if (_nirSalaries == null)
				return;

			foreach (string nir in _nirSalaries.Keys)
			{
				if (_nirSalaries[nir] != null && _nirSalaries[nir].Count > 1)
				{
					foreach(FDSNSalarie fSalarie in _nirSalaries[nir])
					{
						StringBuilder sb = new StringBuilder();
						StringBuilderAppendValeurConcernee(ref sb, "S21.G00.30.001", fSalarie.NIR);
						controle.AjouterLigne(fSalarie, sb.ToString(), "Doublon sur le numéro d'inscription au répertoire");
					}
				}
			}

			_nirSalaries = null;
		}
		
		/// <summary>
		/// When DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant holds for the stored
		/// declaration, having any employee at all adds one declaration-level line with no employee
		/// attached.
		/// </summary>
		private void AutreControleMetierDeclarations(DSNPaie dsn, ControlesMetiersDeclaration controle)
		{
            if (dsn.DSNNature != NatureDSN.DSNMensuelle && dsn.DSNNature != NatureDSN.RepriseHistorique)
                return;

            if (DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn.DSNStockee, _paieMainManager))
            {
                if( dsn.GetAllSalaries().Count > 0 )
                    controle.AjouterLigne("Une déclaration sans individu ne doit pas comporter de salariés");
            }
		}

		/// <summary>
		/// Depth-first search that returns every group numbered numeroGroupe, in child order. It
		/// does not descend into a matching group, so same-numbered groups nested under a match are
		/// not returned.
		/// </summary>
		private List<RubriqueGroupe> FindRubriquesGroupes(RubriqueGroupe groupe, string numeroGroupe)
		{
			List<RubriqueGroupe> resultat = new List<RubriqueGroupe>();

			if (groupe.Numero == numeroGroupe)
				resultat.Add(groupe);
			else
			{
				foreach (RubriqueGroupe groupeEnfant in groupe.GroupesEnfantsDuplicationOuSauvegarde)
				{
					resultat.AddRange(FindRubriquesGroupes(groupeEnfant, numeroGroupe));
				}
			}

			return resultat;
		}

		/// <summary>
		/// Locates groups the same way, then keeps the direct data children of each match that
		/// carry the requested rubric number.
		/// </summary>
		private List<RubriqueDonnee> FindRubriquesDonnees(RubriqueGroupe groupe, string numeroGroupe, string numeroRubrique)
		{
			List<RubriqueDonnee> resultat = new List<RubriqueDonnee>();

			if (groupe.Numero == numeroGroupe)
			{
				foreach (RubriqueDonnee donneeEnfant in groupe.DonneesEnfantsDuplicationOuSauvegarde)
				{
					if (donneeEnfant.Numero == numeroRubrique)
						resultat.Add(donneeEnfant);
				}
			}
			else
			{
				foreach (RubriqueGroupe groupeEnfant in groupe.GroupesEnfantsDuplicationOuSauvegarde)
				{
					resultat.AddRange(FindRubriquesDonnees(groupeEnfant, numeroGroupe, numeroRubrique));
				}
			}

			return resultat;
		}

		/// <summary>
		/// Returns the first match in depth-first order, or null, so lookups such as the contract
		/// number see only the first occurrence.
		/// </summary>
		private RubriqueDonnee FindPremiereRubriqueDonnee(RubriqueGroupe groupe, string numeroGroupe, string numeroRubrique)
		{
			List<RubriqueDonnee> resultat = FindRubriquesDonnees(groupe, numeroGroupe, numeroRubrique);
			if (resultat == null || resultat.Count < 1)
				return null;
			else
				return resultat[0];
		}

		/// <summary>
		/// Opens a message with the contract start date in short-date form; when the date gives
		/// null, String.Format leaves the placeholder empty.
		/// </summary>
		private void StringBuilderAppendValeurContrat(ref StringBuilder sb, FDSNContrat fContrat)
		{
			DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(fContrat.DateDebut);
			sb.AppendFormat("Contrat de travail du {0}", dateDebut != null ? dateDebut.Value.ToShortDateString() : null);
		}

		/// <summary>
		/// These overloads convert UbiDate and DateTime? to the string form, with dates formatted
		/// by ToShortDateString.
		/// </summary>
		private void StringBuilderAppendValeurConcernee(ref StringBuilder sb, string numeroRubrique, UbiDate date)
		{
			StringBuilderAppendValeurConcernee(ref sb, numeroRubrique, UbiDate.ToNullableDateTime(date));
		}

		private void StringBuilderAppendValeurConcernee(ref StringBuilder sb, string numeroRubrique, DateTime? date)
		{
			StringBuilderAppendValeurConcernee(ref sb, numeroRubrique, date != null ? date.Value.ToShortDateString() : null);
		}

		/// <summary>
		/// Adds a line break only when sb already holds text, and shows "[Vide]" for a null or
		/// empty value. For example, after the contract line it appends a new line reading
		/// "S21.G00.40.001 : " followed by the date.
		/// </summary>
		private void StringBuilderAppendValeurConcernee(ref StringBuilder sb, string numeroRubrique, string valeur)
		{
			if (sb.Length > 0)
			{
				sb.AppendLine();
			}
			sb.AppendFormat("{0} : {1}", numeroRubrique, string.IsNullOrEmpty(valeur) ? "[Vide]" : valeur);
		}

		/// <summary>
		/// Declaration-level checks run once, after every employee has passed through
		/// SalarieControlesDeclaration, so the duplicate-NIR map is complete when it is read.
		/// </summary>
		private void AutresControlesDeclaration(DSNPaie dsn, List<ControlesMetiersDeclaration> listeControles)
		{
			foreach (ControlesMetiersDeclaration controle in listeControles)
			{
				switch (controle.TypeControleMetier)
				{
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierSalaries:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique)
							AutreControleMetierSalaries(controle);
						break;
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierDeclarations:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique)
							AutreControleMetierDeclarations(dsn, controle);
						break;
				}
			}
		}

		/// <summary>
		/// Sends one employee to each requested check whose allowed natures include this
		/// declaration. The lists differ per check; for example, signalement checks run for
		/// ArretTravail, RepriseArretTravail and FinContrat but not for FinContratUnique.
		/// </summary>
		private void SalarieControlesDeclaration(DSNPaie dsn, FDSNSalarie fSalarie, List<ControlesMetiersDeclaration> listeControles)
		{
			foreach (ControlesMetiersDeclaration controle in listeControles)
			{
				switch (controle.TypeControleMetier)
				{
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierPeriodesPaie:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique || dsn.DSNNature == NatureDSN.FinContrat || dsn.DSNNature == NatureDSN.FinContratUnique)
							SalarieControleMetierPeriodePaie(dsn, fSalarie, controle);
						break;
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierPrimes:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique)
							SalarieControleMetierPrimes(dsn, fSalarie, controle);
						break;
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierSignalements:
                        if (dsn.DSNNature == NatureDSN.ArretTravail || dsn.DSNNature == NatureDSN.RepriseArretTravail || dsn.DSNNature == NatureDSN.FinContrat)
							SalarieControleMetierSignalements(dsn, fSalarie, controle);
						break;
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierDureeTravail:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique)
							SalarieControleMetierDureeTravail(fSalarie, controle);
						break;
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierContrats:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique)
							SalarieControleMetierContrat(fSalarie, controle);
						break;
					case ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierSalaries:
                        if (dsn.DSNNature == NatureDSN.DSNMensuelle || dsn.DSNNature == NatureDSN.RepriseHistorique)
							SalarieControleMetierSalariePrepare(fSalarie, controle);
						break;
				}
			}
		}

		/// <summary>
		/// True when at least one requested check is one of the six per-employee kinds; otherwise
		/// the employee loop is skipped entirely.
		/// </summary>
		private bool ExisteControleSurSalaries(List<ControlesMetiersDeclaration> listeControles)
		{
			foreach (ControlesMetiersDeclaration controle in listeControles)
			{
				if (controle.TypeControleMetier == ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierPeriodesPaie
					|| controle.TypeControleMetier == ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierPrimes
					|| controle.TypeControleMetier == ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierSignalements
					|| controle.TypeControleMetier == ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierDureeTravail
					|| controle.TypeControleMetier == ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierContrats
					|| controle.TypeControleMetier == ControlesMetiersDSNParametres.ControleMetierEnum.ControleMetierSalaries
					)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Order matters: employee checks must fill _nirSalaries before AutresControlesDeclaration
		/// reads it. Afterwards, empty holders either get a "no error" line or are removed, but at
		/// least one is always kept so the declaration still appears.
		/// </summary>
		private void StartControlesDeclaration(DSNPaie dsn, List<ControlesMetiersDeclaration> listeControles)
		{
			if (ExisteControleSurSalaries(listeControles))
			{
				foreach (FDSNSalarie fSalarie in dsn.GetAllSalaries())
				{
					// Employees that IsSalarieDemande rejects are skipped for every per-employee
					// check.
					if (_parametres.IsSalarieDemande(fSalarie))
						SalarieControlesDeclaration(dsn, fSalarie, listeControles);
				}
			}

			AutresControlesDeclaration(dsn, listeControles);

			if (_parametres.ImprimeControleSansErreur)
			{
				foreach (ControlesMetiersDeclaration controle in listeControles)
				{
					if (controle.LignesControles.Count == 0)
					{
						controle.AjouterLigne("Aucune erreur détectée.");
					}
				}
			}
			else
			{
				for (int i = listeControles.Count - 1; i >= 0; i--)
				{
					ControlesMetiersDeclaration controle = listeControles[i];
					// Walking backwards keeps indices valid while removing. For example, with
					// three checks where only the second has lines, the third and then the first
					// are removed; when all three are empty, only the first remains.
					if (controle.LignesControles.Count == 0 && listeControles.Count > 1)
						listeControles.Remove(controle);
				}
			}

			// gestion des libelles de DSN :
			// s'il n'y a qu'un contrôle et que ce contrôle n'a pas d'erreur on vide son titre.
			// sinon : seul le premier contrôle garde le libellé de la déclaration

			if (listeControles.Count == 1 && listeControles[0].LignesControles.Count == 0)
			{
				ControlesMetiersDeclaration controle = listeControles[0];
				controle.TitreControle = "";
			}
			else
			{
				for (int i = 1; i < listeControles.Count; i++)
				{
					ControlesMetiersDeclaration controle = listeControles[i];
					controle.LibelleDeclaration = null;
				}
			}
		}

		#endregion

		#region sous-rapports

		/// <summary>
		/// Loads the sub-report definition and hooks SubReportProcessing, so each check row of the
		/// main report pulls its own lines.
		/// </summary>
		protected override void ChargeSousRapports()
		{
			base.ChargeSousRapports();

            Report.LoadSubreportDefinition(AlteTra.Report.ReportDesign.ListeRapports.DSN_ControlesMetiersDsn_SousRapport, AlteTra.Report.ReportDesign.ListeRapports.GetReportDefinition(AlteTra.Report.ReportDesign.ListeRapports.DSN_ControlesMetiersDsn_SousRapport_Fichier));
			Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
		}

		/// <summary>
		/// Reads the NumLigne sub-report parameter, which is treated as 1-based below, and returns
		/// -1 when it is absent.
		/// </summary>
		private int GetMontantControleLigne(SubreportProcessingEventArgs e)
		{
			foreach (ReportParameterInfo parametreInfo in e.Parameters)
			{
				if (parametreInfo.Name == "NumLigne")
				{
					return Convert.ToInt32(parametreInfo.Values[0]);
				}
			}

			return -1;
		}

		/// <summary>
		/// Releases the previously served check before serving the new one; for example, NumLigne 3
		/// serves _listeControlesDeclarations[2].
		/// </summary>
		protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// The release runs before the NumLigne test, so it happens even for a request without
			// that parameter.
			SupprimeObjetsImprimes();

			int numeroControleDeclaration = GetMontantControleLigne(e);
			if (numeroControleDeclaration < 0)
				return;
			_numeroControleDeclarationImprime = numeroControleDeclaration - 1;

			ControlesMetiersDeclaration controle = _listeControlesDeclarations[_numeroControleDeclarationImprime];

			// Every data set of the sub-report receives the same LignesControles list.
			foreach( string nomSource in e.DataSourceNames )
				AddDataSource(e, nomSource, controle.LignesControles);
		}

		/// <summary>
		/// Does nothing on the first call, when no check has been served yet. After that it
		/// releases the last served check and calls DADSUPaieHelper.LibereMemoire every 100
		/// releases.
		/// </summary>
		private bool SupprimeObjetsImprimes()
		{
			if (_firstSubReportProcessing)
			{
				_firstSubReportProcessing = false;
				return false;
			}

			ControlesMetiersDeclaration controle = _listeControlesDeclarations[_numeroControleDeclarationImprime];
			controle.LibereDonnees();

			_count++;
			if (_count == 100)
			{
				DADSUPaieHelper.LibereMemoire();
				_count = 0;
			}

			return true;
		}
		#endregion
	}
}
