/*
 * Builds the employee and fee-payee groups of a DADS-U declaration from payroll data.
 * _generationSalaries walks the employees (or only the one stored on the declaration when the
 * initial message is an update) and calls _generationSalarie for each. That call fills the shared
 * "en cours" fields, computes the employee's declaration dates, checks exclusion and
 * declarability, gathers activity and inactivity periods, then adds or updates the employee group
 * inside a transaction. The caller clears the shared fields after each employee and deletes the
 * groups of employees that came back as not generated. For fees,
 * _generationHonorairesEtablissement totals fees per beneficiary through
 * _calculeSommeHonorairesBeneficiaires, then writes one establishment group and one group per
 * beneficiary under it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using Valdera.Script;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	public partial class DADSUPaie : DADSUPaie_Old
	{
		/// <summary>
		/// Returns null once the employee group has been written. It returns the stored DADS-U
		/// employee object, which may itself be null, when the employee is excluded, not declarable
		/// or has no activity period. _generationSalaries treats any non-null result as "not
		/// generated" and deletes its groups. The method leaves its data in instance fields that
		/// the caller must reset afterwards.
		/// </summary>
		private IDADSUSalarie _generationSalarie(RubriqueGroupePaie groupeDeclaration, DADSUGroupeCached groupeCachedDeclaration, ISalarie salarie, SxxGroupe noeudSalarie, ListDADSUGroupesCached groupesCachedActualisation, UbiErrorContainer errorContainer)
		{
			_salarieEnCours = salarie;
			_salariePosteEnCours = PaieQueriesHelper.GetSalariePoste(salarie, MainManager);
			_salarieDADSUEnCours = PaieQueriesHelper.GetSalarieDADSU(salarie, MainManager);
			_dadsuSalarieEnCours = null;
			if (_salarieDADSUEnCours != null)
			{
				// Looks up the employee object already stored on the declaration, keyed by the
				// employee's DADS-U record; it stays null when there is no DADS-U record.
				_dadsuSalarieEnCours = DADSUStockee.GetFromDADSUSalaries(_salarieDADSUEnCours.InstanceId);
			}
			ListDADSURubriquesCached rubriquesCachedEnCours = null;
			DADSUGroupeCached dadsuGroupeCachedEnCours = DADSUPaieHelper.GetDADSUGroupeCachedSalarie(salarie.Code, groupesCachedActualisation, true);
			// Outside Generation mode the group's existing rubriques are loaded so they can be
			// updated, and those left over are purged on every exit path. In Generation mode the
			// list stays null.
			if (Mode != DADSUMode.Generation)
			{
				MainManager.LoadDADSURubriques(dadsuGroupeCachedEnCours, out rubriquesCachedEnCours, true);
			}
			// An excluded employee gets no new data, but old rubriques are still purged before the
			// stored object is handed back to the caller.
			if (DADSUPaieHelper.SalarieEstExcluDeclaration(DADSUStockee, _dadsuSalarieEnCours))
			{
				_purgeAnciennesRubriques(rubriquesCachedEnCours);
				return _dadsuSalarieEnCours;
			}
			ValeursDADSUEnCours = DADSUPaieHelper.InitValeursDADSUSalarie(_salarieDADSUEnCours, MainManager);
			DADSUPaieHelper.GetDatesDeclaration(DADSUStockee, _salarieEnCours, _salarieDADSUEnCours, MainManager, ValeursDADSUEnCours, out var dateDebutTotaleSalarie, out var dateFinTotaleSalarie, out var estDerniereDeclarationBulletin);
			// Fiscal and social bounds start out equal; only the social bounds may be shifted by
			// the monthly rules below.
			DateDebutSalarieFiscal = dateDebutTotaleSalarie;
			DateFinSalarieFiscal = dateFinTotaleSalarie;
			DateDebutSalarieSocial = dateDebutTotaleSalarie;
			DateFinSalarieSocial = dateFinTotaleSalarie;
			if (MessageInitial != MessageDADSU_Cahier.Actualisation)
			{
				// The end passed here is the end of the month after the declared end. For an end
				// in November: BegOfMonth gives the first of November, AddMonths(1) the first of
				// December, and EndOfMonth the last day of December.
				InitSalarieEnCours(_salarieEnCours, _salariePosteEnCours, _salarieDADSUEnCours, dateDebutTotaleSalarie, dateFinTotaleSalarie.BegOfMonth.AddMonths(1).EndOfMonth);
				SalarieMaintienDecalageSocial = DADSUPaieHelper.GetMaintienDecalageSocial(this, _salarieEnCours, _salarieDADSUEnCours, MainManager, ValeursDADSUEnCours, dateFinTotaleSalarie);
				// The social shift applies only to the employee's last declaration for the
				// payslip, and only when the declaration is monthly.
				if (estDerniereDeclarationBulletin && DADSUStockee.Periodicite == PeriodiciteDADSU.Mensuelle)
				{
					// From the cutoff date on, a social start in December moves to the first of
					// the following month, and a social end in November is extended to the end of
					// December.
					if (DADSUStockee.DateDebut >= DateArretDecalageSocial(SalarieMaintienDecalageSocial))
					{
						if (DateDebutSalarieSocial.Month == 12)
						{
							DateDebutSalarieSocial = DateDebutSalarieSocial.BegOfMonth.AddMonths(1);
						}
						if (DateFinSalarieSocial.Month == 11)
						{
							DateFinSalarieSocial = DateFinSalarieSocial.BegOfMonth.AddMonths(1).EndOfMonth;
						}
					}
					else if (DADSUStockee.DateDebut >= DateArretDecalageSocial(SalarieMaintienDecalageSocial).AddYears(-1) && DateFinSalarieSocial.Month == 11)
					{
						DateFinSalarieSocial = DateFinSalarieSocial.BegOfMonth.AddMonths(1).EndOfMonth;
					}
					// The shifted social bounds replace the totals, so the declarability check,
					// the period queries and the group dates below all use them, while the fiscal
					// dates keep the unshifted values.
					dateDebutTotaleSalarie = DateDebutSalarieSocial;
					dateFinTotaleSalarie = DateFinSalarieSocial;
				}
			}
			else
			{
				// In update mode InitSalarieEnCours gets no date bounds and no social shift is
				// computed.
				InitSalarieEnCours(_salarieEnCours, _salariePosteEnCours, _salarieDADSUEnCours);
			}
			// Defaults to false when no stored object exists. The helper may change it by ref, and
			// the final value is written to DeclarableDADSU.
			bool isSalarieDeclarable = _dadsuSalarieEnCours?.DeclarableDADSU ?? false;
			if (!DADSUPaieHelper.SalarieEstDeclarable(this, _salariePosteEnCours, _dadsuSalarieEnCours, dateDebutTotaleSalarie, dateFinTotaleSalarie, BulletinsEnCours, estDerniereDeclarationBulletin, ref isSalarieDeclarable))
			{
				_purgeAnciennesRubriques(rubriquesCachedEnCours);
				return _dadsuSalarieEnCours;
			}
			HistoriquesSalarieEnCours = PaieQueriesHelper.GetSalarieHistoriques(_salarieEnCours, MainManager);
			HistoriquesSalariePosteEnCours = PaieQueriesHelper.GetSalariePosteHistoriques(_salariePosteEnCours, MainManager);
			DADSUPaieHelper.GetContrats(DADSUStockee.ImportV08R10, MessageInitial, _salarieEnCours, _dadsuSalarieEnCours, MainManager, ContratsEnCours, out _salarieContratsIP, out _salarieContratsExternes, out var autresContratsExternes);
			// Both total dates are passed by ref and may be changed by the helper. The out
			// parameters fill the per-date contract dictionaries that later steps read from the
			// shared fields.
			List<ISalariePeriodeActivite> salarieDADSUPeriodesActivites = DADSUPaieHelper.GetPeriodesActivitesPaie(this, _salariePosteEnCours, _salarieDADSUEnCours, MainManager, ref dateDebutTotaleSalarie, ref dateFinTotaleSalarie, estDerniereDeclarationBulletin, _etablissementsExclus, HistoriquesSalariePosteEnCours, _salarieContratsIP, _salarieContratsExternes, autresContratsExternes, out _salarieContratsIRCParDate, out _salarieContratsIrcantecParDate, out _salarieContratsCnraclParDate, out _salarieDatesDebutPeriodesDADSUAvantFiltre);
			// Without any activity period nothing is generated, and the employee is reported back
			// as not generated.
			if (salarieDADSUPeriodesActivites == null || salarieDADSUPeriodesActivites.Count == 0)
			{
				_purgeAnciennesRubriques(rubriquesCachedEnCours);
				return _dadsuSalarieEnCours;
			}
			List<ISalarieAbsenceDADSU> salarieDADSUPeriodesAbsenceNonRemuneree;
			List<ISalariePeriodeInactivite> salarieDADSUPeriodesInactivites = DADSUPaieHelper.GetPeriodesInactivites(this, MessageInitial, _salarieDADSUEnCours, _dadsuSalarieEnCours, MainManager, salarieDADSUPeriodesActivites, dateDebutTotaleSalarie, dateFinTotaleSalarie, out salarieDADSUPeriodesAbsenceNonRemuneree);
			_salarieAdresseEnCours = PaieQueriesHelper.GetSalarieAdresse(salarie, MainManager);
			_salariePosteProfilEnCours = PaieQueriesHelper.GetSalariePosteProfil(_salariePosteEnCours, MainManager);
			_salariePosteParametresEnCours = PaieQueriesHelper.GetSalariePosteParametres(_salariePosteEnCours, MainManager);
			HistoriquesSalariePosteParametresEnCours = PaieQueriesHelper.GetSalariePosteParametresHistoriques(_salariePosteParametresEnCours, MainManager);
			// The establishment and its AT rate are resolved at FinPeriode, the end of the
			// declared period, using the post history.
			_salarieEtablissementEnCours = DADSUPaieHelper.GetEtablissementSalarie(this, _salariePosteEnCours, HistoriquesSalariePosteEnCours, UbiDate.FromNullableDateTime(FinPeriode));
			_salarieEtablissementTauxATEnCours = DADSUPaieHelper.GetEtablissementTauxATSalarie(_salariePosteEnCours, HistoriquesSalariePosteEnCours, UbiDate.FromNullableDateTime(FinPeriode), MainManager);
			_salarieEnCours_NombrePreavis = 0;
			if (MessageInitial == MessageDADSU_Cahier.Actualisation)
			{
				// The notice count is only taken in update mode: it counts the values whose Numero
				// starts with TYPE_PREAVIS. Otherwise it stays 0.
				_salarieEnCours_NombrePreavis = ValeursDADSUEnCours.FindAll((DADSUPaieHelper.ValeurDADSU item) => item.Numero.StartsWith("TYPE_PREAVIS")).Count;
			}
			// Versions below 5 use one list of hardship codes over the total dates; later versions
			// use coded periods read as of FinPeriode.
			if ((int)Version < 5)
			{
				_salarieEnCours_CodesPenibilites = DADSUPaieHelper.GetCodesPenibiliteV01X09(ValeursDADSUEnCours, dateDebutTotaleSalarie, dateFinTotaleSalarie);
			}
			else
			{
				_salarieEnCours_PeriodesCodesPenibilites = DADSUPaieHelper.GetCodesPenibiliteV01X10(_salarieDADSUEnCours, new UbiDate(FinPeriode.Year, FinPeriode.Month, FinPeriode.Day), MainManager);
			}
			_getDADSUGroupeSalariePrecedent(salarie.Code);
			// Sub-object creation, flag updates and group writes are committed together; errors
			// from the commit go to errorContainer.
			using (UbiTransactionScope ubiTransactionScope = new UbiTransactionScope(MainManager))
			{
				// _dadsuSalarieEnCours is passed by ref so the helper can create it; the lines
				// that follow rely on it being set.
				DADSUPaieHelper.CreeSousObjetsDADSUSalarie(DADSUStockee, _salarieDADSUEnCours, ref _dadsuSalarieEnCours, MainManager, salarieDADSUPeriodesActivites, salarieDADSUPeriodesInactivites, _salarieContratsIP);
				_dadsuSalarieEnCours.DeclarableDADSU = isSalarieDeclarable;
				// "Aucun" is the default, replaced by the MOTIF_EXCLUSION_DSN value read at the
				// total end date when that value is not empty.
				_dadsuSalarieEnCours.MotifExclusionDsn = "Aucun";
				DADSUPaieHelper.ValeurDADSU valeurMotifExclusion = MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(_salarieDADSUEnCours, "MOTIF_EXCLUSION_DSN", dateFinTotaleSalarie, ValeursDADSUEnCours);
				if (valeurMotifExclusion != null && !string.IsNullOrEmpty(valeurMotifExclusion.Valeur))
				{
					_dadsuSalarieEnCours.MotifExclusionDsn = valeurMotifExclusion.Valeur;
				}
				RubriqueGroupePaie rubriqueGroupePaieSalarieCode;
				if (Mode == DADSUMode.Generation)
				{
					rubriqueGroupePaieSalarieCode = _ajouteGroupe(dadsuGroupeCachedEnCours, SourceDADSU_Cahier.Salarie, noeudSalarie, groupeDeclaration, salarie.InstanceId, dateDebutTotaleSalarie.ToDateTime(), dateFinTotaleSalarie.ToDateTime(), null, null, false);
				}
				else
				{
					rubriqueGroupePaieSalarieCode = _actualiseGroupe(dadsuGroupeCachedEnCours, SourceDADSU_Cahier.Salarie, noeudSalarie, groupeDeclaration, salarie.InstanceId, dateDebutTotaleSalarie.ToDateTime(), dateFinTotaleSalarie.ToDateTime(), null, false, rubriquesCachedEnCours);
				}
				// Inactivity periods are passed sorted by start date, then end date, then motif.
				_generationSalariePeriodesInactivite(dadsuGroupeCachedEnCours, rubriqueGroupePaieSalarieCode, _dadsuSalarieEnCours.DADSUSalariePeriodesInactivite.SortedBy(CstDADSUSalariePeriodeInactivite.DateDebut + "," + CstDADSUSalariePeriodeInactivite.DateFin + "," + CstDADSUSalariePeriodeInactivite.Motif), salarieDADSUPeriodesAbsenceNonRemuneree, rubriquesCachedEnCours);
				_sauveRubriqueGroupeRacine(dadsuGroupeCachedEnCours, rubriqueGroupePaieSalarieCode, SourceDADSU_Cahier.Salarie, true);
				if (MessageInitial == MessageDADSU_Cahier.Actualisation)
				{
					// In update mode the declaration group's dates are adjusted with this
					// employee's total bounds.
					_updateDatesDeclaration(groupeDeclaration, groupeCachedDeclaration, dateDebutTotaleSalarie.ToDateTime(), dateFinTotaleSalarie.ToDateTime());
				}
				ubiTransactionScope.Commit(errorContainer);
			}
			// The purge runs after the commit; the null return tells the caller the employee was
			// generated.
			_purgeAnciennesRubriques(rubriquesCachedEnCours);
			return null;
		}

		/// <summary>
		/// pourcentageEnCours is shared with the caller by ref and moves forward within this
		/// method's share, _pourcentageSalaries. The method returns at once when the declaration
		/// carries no employees or when progress display asks to stop.
		/// </summary>
		private void _generationSalaries(Guid[] idSalaries, RubriqueGroupePaie groupeDeclaration, DADSUGroupeCached groupeCachedDeclaration, ListDADSUGroupesCached groupesCachedActualisation, UbiErrorContainer errorContainer, ref int pourcentageEnCours)
		{
			if (!DADSUPaieHelper.EstDeclarationAvecSalaries(this))
			{
				return;
			}
			SxxGroupe noeudSalarie = _getNoeudSalarie();
			int pourcentageInitial = pourcentageEnCours;
			// An update message concerns only the employee stored in DADSUStockee.IdSalarie, so
			// the whole employee share of progress is added in one step.
			if (MessageInitial == MessageDADSU_Cahier.Actualisation)
			{
				pourcentageEnCours += _pourcentageSalaries;
				// A true result from _afficheProgressionAndStop means a stop was requested, so
				// nothing more is done.
				if (_afficheProgressionAndStop("Salarié ...", pourcentageEnCours))
				{
					return;
				}
				if (!DADSUStockee.IdSalarie.HasValue)
				{
					return;
				}
				ISalarie salarie = PaieQueriesHelper.GetSalarie(DADSUStockee.IdSalarie.Value, MainManager);
				if (salarie == null)
				{
					return;
				}
				// The result is ignored here, so no groups are deleted in update mode.
				_generationSalarie(groupeDeclaration, groupeCachedDeclaration, salarie, noeudSalarie, groupesCachedActualisation, errorContainer);
				// Every per-employee field is reset so no value carries over into later generation
				// steps.
				_salarieEnCours = null;
				_salariePosteEnCours = null;
				_salarieDADSUEnCours = null;
				_salarieEtablissementEnCours = null;
				_salarieNicEtablissementDansDeclarationEnCours = null;
				_salarieEtablissementTauxATEnCours = null;
				_salarieAdresseEnCours = null;
				_salariePosteProfilEnCours = null;
				_salariePosteParametresEnCours = null;
				_salarieContratExterneAGIRCARRCO = null;
				_codeInstitutionRetraiteComplementaireEnCours = null;
				_salarieContratExterneIrcantec = null;
				_salarieContratExterneCnracl = null;
				_salarieContratsExternes = null;
				_salarieContratsIRCParDate = null;
				_salarieContratsIrcantecParDate = null;
				_salarieContratsCnraclParDate = null;
				_salarieContratsIP = null;
				_salarieDatesDebutPeriodesDADSUAvantFiltre = null;
				HistoriquesSalarieEnCours = null;
				HistoriquesSalariePosteEnCours = null;
				HistoriquesSalariePosteParametresEnCours = null;
				ValeursDADSUEnCours = null;
				DateDebutSalarieFiscal = null;
				DateFinSalarieFiscal = null;
				DateDebutSalarieSocial = null;
				DateFinSalarieSocial = null;
				LibereSalarieEnCours();
				return;
			}
			int nbSalariesTraites = 0;
			List<IDADSUSalarie> dadsuSalariesNonGeneres = new List<IDADSUSalarie>();
			List<string> codesSalariesNonGeneres = new List<string>();
			// A null or empty selection means all employees are processed.
			bool avecSelectionSalaries = idSalaries != null && idSalaries.Length != 0;
			IList<ISalarie> allSalaries = PaieQueriesHelper.GetAllSalaries(MainManager);
			foreach (ISalarie salarie in allSalaries)
			{
				if (avecSelectionSalaries)
				{
					bool estSelectionne = false;
					foreach (Guid idSalarie in idSalaries)
					{
						if (salarie.InstanceId == idSalarie)
						{
							estSelectionne = true;
							break;
						}
					}
					if (!estSelectionne)
					{
						continue;
					}
					// With a selection, Mode is switched to Actualisation as soon as a selected
					// employee is found, and it stays so for the rest of the run.
					Mode = DADSUMode.Actualisation;
				}
				nbSalariesTraites++;
				// Progress counts the employees already finished. With an initial 10, a share of
				// 40 and 8 employees, the third employee gives 10 + 2*40/8 = 20.
				pourcentageEnCours = pourcentageInitial + (int)Math.Truncate((decimal)((nbSalariesTraites - 1) * _pourcentageSalaries / _nbSalaries));
				if (avecSelectionSalaries && _afficheProgressionAndStop("Salarié : " + salarie.Code + " ...", pourcentageEnCours))
				{
					return;
				}
				if (!avecSelectionSalaries && _afficheProgressionAndStop($"Salarié {nbSalariesTraites}/{_nbSalaries} ...", pourcentageEnCours))
				{
					return;
				}
				// A non-null result marks an employee that produced no group; it is kept for the
				// cleanup after the loop.
				IDADSUSalarie dadsuSalarieNonGenere = _generationSalarie(groupeDeclaration, groupeCachedDeclaration, salarie, noeudSalarie, groupesCachedActualisation, errorContainer);
				// Shared fields are cleared before the next employee, because _generationSalarie
				// reads and writes them.
				_salarieEnCours = null;
				_salariePosteEnCours = null;
				_salarieDADSUEnCours = null;
				_salarieEtablissementEnCours = null;
				_salarieNicEtablissementDansDeclarationEnCours = null;
				_salarieEtablissementTauxATEnCours = null;
				_salarieAdresseEnCours = null;
				_salariePosteProfilEnCours = null;
				_salariePosteParametresEnCours = null;
				_salarieContratExterneAGIRCARRCO = null;
				_codeInstitutionRetraiteComplementaireEnCours = null;
				_salarieContratExterneIrcantec = null;
				_salarieContratExterneCnracl = null;
				_salarieContratsExternes = null;
				_salarieContratsIP = null;
				_salarieContratsIRCParDate = null;
				_salarieContratsIrcantecParDate = null;
				_salarieContratsCnraclParDate = null;
				_salarieDatesDebutPeriodesDADSUAvantFiltre = null;
				HistoriquesSalarieEnCours = null;
				HistoriquesSalariePosteEnCours = null;
				HistoriquesSalariePosteParametresEnCours = null;
				ValeursDADSUEnCours = null;
				LibereSalarieEnCours();
				if (dadsuSalarieNonGenere != null)
				{
					dadsuSalariesNonGeneres.Add(dadsuSalarieNonGenere);
					codesSalariesNonGeneres.Add(salarie.Code);
				}
				// The loop stops at the first error of Error severity; the employees after it are
				// not processed, but the cleanup below still runs.
				if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0)
				{
					break;
				}
				// The cache is released after every SeuilDecoupage employees, for example after
				// the 500th and the 1000th if that threshold is 500.
				if (nbSalariesTraites % DADSUPaie_Old.SeuilDecoupage == 0)
				{
					_libereCache();
				}
			}
			// Group rows of every non-generated employee are deleted by code first. Then, in one
			// transaction, only the stored objects whose Declare is Non are deleted.
			if (dadsuSalariesNonGeneres.Count > 0)
			{
				foreach (string codeSalarie in codesSalariesNonGeneres)
				{
					PaieQueriesHelper.DeleteDadsuGroupe(DADSUStockee, DADSUPaieHelper.GetNumeroGroupeCachedSalarie(), codeSalarie, MainManager);
				}
				using (UbiTransactionScope ubiTransactionScope = new UbiTransactionScope(MainManager))
				{
					foreach (IDADSUSalarie dadsuSalarie in dadsuSalariesNonGeneres)
					{
						if (dadsuSalarie.Declare == DeclareEnum.Non)
						{
							dadsuSalarie.Delete();
						}
					}
					ubiTransactionScope.Commit(errorContainer);
				}
			}
			_libereCache();
		}

		/// <summary>
		/// Adds (Generation mode) or updates the group of the beneficiary held in
		/// _dadsuHonoraireEnCours, which the caller must set beforehand, over DebutPeriode to
		/// FinPeriode under the establishment group.
		/// </summary>
		private void _generationHonorairesBeneficiaire(RubriqueGroupePaie groupeEtablissementVersantHonoraires, DADSUGroupeCached groupeCached, SxxGroupe noeudHonoraireBeneficiaire, ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedActualisation, UbiErrorContainer errorContainer)
		{
			if (Mode == DADSUMode.Generation)
			{
				_ajouteGroupe(groupeCached, SourceDADSU_Cahier.HonoraireBeneficiaire, noeudHonoraireBeneficiaire, groupeEtablissementVersantHonoraires, _dadsuHonoraireEnCours.InstanceId, DebutPeriode, FinPeriode, null, null, false);
			}
			else
			{
				_actualiseGroupe(groupeCached, SourceDADSU_Cahier.HonoraireBeneficiaire, noeudHonoraireBeneficiaire, groupeEtablissementVersantHonoraires, _dadsuHonoraireEnCours.InstanceId, DebutPeriode, FinPeriode, null, false, rubriquesCachedActualisation);
			}
		}

		/// <summary>
		/// Adds or updates the group of the establishment paying fees, depending on Mode; the
		/// result is the parent of the beneficiary groups.
		/// </summary>
		private RubriqueGroupePaie _generationEtablissementVersantHonoraires(RubriqueGroupePaie groupeDeclaration, IDADSUEtablissement dadsuEtablissement, DADSUGroupeCached groupeCached, SxxGroupe noeudHonoraires, ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedEtablissementVersantHonoraires, UbiErrorContainer errorContainer)
		{
			RubriqueGroupePaie result;
			if (Mode == DADSUMode.Generation)
			{
				result = _ajouteGroupe(groupeCached, SourceDADSU_Cahier.EtablissementVersantHonoraires, noeudHonoraires, groupeDeclaration, dadsuEtablissement.InstanceId, DebutPeriode, FinPeriode, null, null, false);
			}
			else
			{
				result = _actualiseGroupe(groupeCached, SourceDADSU_Cahier.EtablissementVersantHonoraires, noeudHonoraires, groupeDeclaration, dadsuEtablissement.InstanceId, DebutPeriode, FinPeriode, null, false, rubriquesCachedEtablissementVersantHonoraires);
			}
			return result;
		}

		/// <summary>
		/// Builds one fee object per beneficiary id and adds each fee's values to it, so two fees
		/// for one beneficiary give a single entry holding both. Fees whose declared record has
		/// Declare Non are skipped. Matched declared records are removed from
		/// honorairesDeclaresPrecedents, so only unmatched ones remain in that list.
		/// </summary>
		private Dictionary<Guid, IDADSUHonoraire> _calculeSommeHonorairesBeneficiaires(IDADSUEtablissement dadsuEtablissement, UbiList<IHonoraireDADSU> honoraires, UbiList<IDADSUHonoraireDeclare> honorairesDeclaresPrecedents)
		{
			Dictionary<Guid, IDADSUHonoraire> honorairesParBeneficiaire = new Dictionary<Guid, IDADSUHonoraire>();
			foreach (IHonoraireDADSU honoraire in honoraires)
			{
				IDADSUHonoraireDeclare honoraireDeclare = DADSUStockee.GetFromDADSUHonorairesDeclares(honoraire.InstanceId);
				if (honoraireDeclare != null && honoraireDeclare.Declare == DeclareEnum.Non)
				{
					continue;
				}
				// A fee with no declared record gets a new one, linked to the declaration and to
				// the fee.
				if (honoraireDeclare == null)
				{
					honoraireDeclare = MainManager.DeclarationDADSUManager.CreateDADSUHonoraireDeclare();
					honoraireDeclare.IdDADSU = DADSUStockee.InstanceId;
					honoraireDeclare.IdHonoraireDADSU = honoraire.InstanceId;
				}
				else if (honorairesDeclaresPrecedents.Contains(honoraireDeclare))
				{
					honorairesDeclaresPrecedents.Remove(honoraireDeclare);
				}
				Guid idBeneficiaireDADSU = honoraire.IdBeneficiaireDADSU;
				// The first fee seen for a beneficiary either reuses the establishment's existing
				// object, whose values are reset with RazValeurs so they are not added twice, or
				// creates a new one.
				if (!honorairesParBeneficiaire.TryGetValue(idBeneficiaireDADSU, out var dadsuHonoraire))
				{
					dadsuHonoraire = dadsuEtablissement.GetFromDADSUHonoraires(idBeneficiaireDADSU);
					if (dadsuHonoraire == null)
					{
						dadsuHonoraire = MainManager.DeclarationDADSUManager.CreateDADSUHonoraire();
						dadsuHonoraire.IdDADSUEtablissement = dadsuEtablissement.InstanceId;
						dadsuHonoraire.IdBeneficiaireDADSU = idBeneficiaireDADSU;
					}
					else
					{
						dadsuHonoraire.RazValeurs();
					}
					honorairesParBeneficiaire.Add(idBeneficiaireDADSU, dadsuHonoraire);
				}
				dadsuHonoraire.AddValeurs(honoraire);
			}
			return honorairesParBeneficiaire;
		}

		/// <summary>
		/// Returns true when at least one beneficiary group was written. The caller must have set
		/// _etablissementEnCours, whose Nic and Code identify the cached group.
		/// </summary>
		private bool _generationHonorairesEtablissement(RubriqueGroupePaie groupeDeclaration, IEtablissement etablissement, IEtablissementDADSU etablissementDADSU, UbiList<IBeneficiaireDADSU> beneficiaires, UbiList<IHonoraireDADSU> honoraires, SxxGroupe noeudHonoraires, SxxGroupe noeudHonorairesBeneficiaire, ListDADSUGroupesCached groupesCachedActualisation, ListDADSURubriquesCached rubriquesCachedActualisation, UbiList<IDADSUHonoraireDeclare> honorairesDeclaresPrecedents, UbiList<IDADSUHonoraire> honorairesPrecedents, UbiErrorContainer errorContainer)
		{
			bool result = false;
			using (UbiTransactionScope ubiTransactionScope = new UbiTransactionScope(MainManager, true))
			{
				// Starts with all the establishment's existing fee objects. Each one matched to a
				// beneficiary is removed, and those left are appended to honorairesPrecedents
				// after the commit.
				UbiList<IDADSUHonoraire> honorairesNonRegeneres = new UbiList<IDADSUHonoraire>();
				IDADSUEtablissement dadsuEtablissement = DADSUStockee.GetFromDADSUEtablissements(etablissementDADSU.InstanceId);
				if (dadsuEtablissement == null)
				{
					dadsuEtablissement = DADSUStockee.AddEtablissementsDADSU(etablissementDADSU);
				}
				else
				{
					honorairesNonRegeneres.AddIfNewFromCollection(dadsuEtablissement.DADSUHonoraires);
				}
				// Holds the current establishment while its groups are generated; it is reset to
				// null before the method returns.
				DadsuEtablissementVersantHonorairesEnCours = dadsuEtablissement;
				DADSUGroupeCached groupeCached = DADSUPaieHelper.GetDADSUGroupeCachedEtablissementVersantHonoraire(_etablissementEnCours.Nic, _etablissementEnCours.Code, groupesCachedActualisation);
				ListDADSURubriquesCached rubriquesCachedEtablissementVersantHonoraires = null;
				// Outside Generation mode only the cached rubriques belonging to this group are
				// passed on, so the purge after the commit affects only this group.
				if (Mode != DADSUMode.Generation)
				{
					rubriquesCachedEtablissementVersantHonoraires = rubriquesCachedActualisation.FindAllByGroupe(groupeCached);
				}
				Dictionary<Guid, IDADSUHonoraire> honorairesParBeneficiaire = _calculeSommeHonorairesBeneficiaires(dadsuEtablissement, honoraires, honorairesDeclaresPrecedents);
				if (honorairesParBeneficiaire != null && honorairesParBeneficiaire.Count > 0)
				{
					RubriqueGroupePaie groupeEtablissementVersantHonoraires = _generationEtablissementVersantHonoraires(groupeDeclaration, dadsuEtablissement, groupeCached, noeudHonoraires, groupesCachedActualisation, rubriquesCachedEtablissementVersantHonoraires, errorContainer);
					// Only beneficiaries present in the beneficiaires list get a group, in that
					// list's order; totals for other ids are not written.
					foreach (IBeneficiaireDADSU beneficiaireDADSU in beneficiaires)
					{
						if (honorairesParBeneficiaire.TryGetValue(beneficiaireDADSU.InstanceId, out var dadsuHonoraire))
						{
							if (honorairesNonRegeneres.Contains(dadsuHonoraire))
							{
								honorairesNonRegeneres.Remove(dadsuHonoraire);
							}
							// The current fee and beneficiary are set just for the group call and
							// then cleared.
							_dadsuHonoraireEnCours = dadsuHonoraire;
							_beneficiaireEnCours = beneficiaireDADSU;
							_generationHonorairesBeneficiaire(groupeEtablissementVersantHonoraires, groupeCached, noeudHonorairesBeneficiaire, groupesCachedActualisation, rubriquesCachedEtablissementVersantHonoraires, errorContainer);
							result = true;
							_dadsuHonoraireEnCours = null;
							_beneficiaireEnCours = null;
						}
					}
					// The root group is saved only when at least one beneficiary total exists.
					_sauveRubriqueGroupeRacine(groupeCached, groupeEtablissementVersantHonoraires, SourceDADSU_Cahier.EtablissementVersantHonoraires, true);
				}
				// The commit comes before the purge of the group's old rubriques.
				ubiTransactionScope.Commit(errorContainer);
				_purgeAnciennesRubriques(rubriquesCachedEtablissementVersantHonoraires);
				if (honorairesNonRegeneres.Count > 0)
				{
					honorairesPrecedents.AddIfNewFromCollection(honorairesNonRegeneres);
				}
				DadsuEtablissementVersantHonorairesEnCours = null;
			}
			return result;
		}
	}
}
