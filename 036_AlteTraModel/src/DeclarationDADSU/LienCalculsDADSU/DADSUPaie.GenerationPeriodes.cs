/*
 * Builds the contract, activity-period and inactivity groups of an employee's DADS-U declaration
 * tree. In Recuperation mode each group is added fresh; in every other mode it is refreshed
 * against a cache of the previous declaration, and manually added groups are put back afterwards.
 * The activity-period pass walks the employee's periods in order, resolves the establishment, NIC
 * and work place for each, emits a period group and accumulates employee and establishment sums
 * over the computed dates. Contract groups are produced per activity period from contract/period
 * associations and their external contract events, which cut the activity into sub-periods.
 * Context passes between these methods and the group builders through the ...EnCours instance
 * fields, which the loops set before emitting groups and null out as they finish.
 */
#region using

using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System.Linq;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Declarations;

#endregion

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	public partial class DADSUPaie : DADSUPaie_Old
	{
		#region Private methods

		#region Contrats

		/// <summary>
		/// Emits one contract group per declared association under groupeParent, then event and
		/// period child groups for that contract within the activity's dates, with fallbacks
		/// spanning the whole activity when no event or sub-period applies.
		/// </summary>
		private void _generationSalarieContrats(
			DADSUGroupeCached groupeCached,
			RubriqueGroupePaie groupeParent,
			IDADSUSalariePeriodeActivite activite,
			UbiList<IDADSUSalarieContratOrganismePeriode> assoContratsPeriodes,
			ListDADSURubriquesCached rubriquesCachedActualisation,
			bool dernierePeriodeActivite)

		{
			// Any other initial message produces no contract groups at all.
			if (MessageInitial != MessageDADSU_Cahier.Salarie && MessageInitial != MessageDADSU_Cahier.SalarieModifier)
			{
				return;
			}

			// The node templates are fetched once and reused for every contract, event and period
			// group emitted below.
			var salarieContrat = _getNoeudSalarieContrat();
			var salarieContratPeriode = _getNoeudSalarieContratPeriode();
			var salarieContratEvenement = _getNoeudSalarieContratEvenement();

			RubriqueGroupePaie salarieContratGroupe = null;
			for (var index = 0; index < assoContratsPeriodes.Count; index++)
			{
				var ass = assoContratsPeriodes[index];
				// 08 février 2017 : Filtre sur 'Declare != Non'
				var contrat = ass.DADSUSalarieContratOrganisme;
				// Associations with no contract, or whose contract is flagged Declare = Non,
				// produce nothing, not even the fallback event or period groups.
				if (contrat == null ||
					contrat.Declare == DeclareEnum.Non)
				{
					continue;
				}

				// These three fields are the contract context for the groups emitted in this
				// iteration; they are overwritten for each contract and cleared at the end of the
				// method.
				_salarieBlocContratEnCours = ass;
				_salarieContratExterneEnCours = contrat.SalarieContratExterne;
				_salarieCaisseExterneEnCours = _salarieContratExterneEnCours.CaisseExterne;

				// Recuperation builds a new group; other modes refresh the matching one from
				// rubriquesCachedActualisation. The returned group is the parent of this
				// contract's event and period groups.
				if (Mode == DADSUMode.Recuperation)
				{
					salarieContratGroupe = _ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContrat, salarieContrat,
						groupeParent, _salarieBlocContratEnCours.InstanceId, activite.DateDebut.ToDateTime(),
						activite.DateFin.ToDateTime(), dernierePeriodeActivite: dernierePeriodeActivite);
				}
				else
				{
					salarieContratGroupe = _actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContrat, salarieContrat,
						groupeParent, _salarieBlocContratEnCours.InstanceId, activite.DateDebut.ToDateTime(),
						activite.DateFin.ToDateTime(), null, dernierePeriodeActivite, rubriquesCachedActualisation);
				}

				// dateDebutEvenement holds the start of a sub-period left open by the last
				// non-interruption event; dateFinEvenement is only set while a sub-period is being
				// closed. The two flags record whether an event group and a period group were
				// emitted, which decides the fallbacks after the loop.
				UbiDate dateDebutEvenement = null;
				UbiDate dateFinEvenement = null;
				bool groupeMotifDebutFoundInPeriode = false;
				bool groupeMotifInterruptionFoundInPeriode = false;

				foreach (IContratExterneEvenement contratExterneEvenement
					in _salarieContratExterneEnCours.ContratExterneEvenements)
				{
					// Excluded events neither get an event group nor open or close a sub-period.
					if (contratExterneEvenement.Exclu)
					{
						continue;
					}

					// Events dated inside the activity, bounds included, each get their own event
					// group under the contract group.
					if (contratExterneEvenement.Date != null &&
						contratExterneEvenement.Date >= activite.DateDebut &&
						contratExterneEvenement.Date <= activite.DateFin)
					{
						_salarieBlocContratEvenementEnCours = contratExterneEvenement;
						if (Mode == DADSUMode.Recuperation)
						{
							_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratEvenement, salarieContratEvenement,
								salarieContratGroupe, _salarieBlocContratEvenementEnCours.InstanceId,
								activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(),
								dernierePeriodeActivite: dernierePeriodeActivite);
						}
						else
						{
							_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratEvenement,
								salarieContratEvenement,
								salarieContratGroupe, _salarieBlocContratEvenementEnCours.InstanceId,
								activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(), null,
								dernierePeriodeActivite, rubriquesCachedActualisation);
						}

						groupeMotifDebutFoundInPeriode = true;
					}

					// Initialisation de l'import des contrats depuis les périodes d'activité.
					// Non activé pour le moment car sinon il y a plus d'anomalies aux calculs des DADSU N4DS.
					if (!EnImport && contratExterneEvenement.Date != null && contratExterneEvenement.Date < activite.DateFin)
					{
						// Outside import, every dated event before the activity end drives the
						// sub-period state machine; events on or after the activity end are
						// ignored here.
						bool isMotifDebut = contratExterneEvenement.Type == TypeMotifContratExterneEvenement.Debut;
						bool isMotifInterruption = contratExterneEvenement.Type == TypeMotifContratExterneEvenement.Interruption;

						// Si on est dans le cas : la date de fin est celle de Motif.PeriodeActivite
						// et le 1er motif du bloc n'est pas un "Debut" alors on est dans le cas du 21
						if (dateDebutEvenement != null || !isMotifDebut)
						{
							// An open start exists, or this event is not a start, so the event
							// closes a sub-period. Example with activity 1 Jan–31 Dec: a Debut on
							// 1 Mar opens a sub-period; a later event on 1 Sep that is neither
							// Debut nor Interruption closes it at 31 Aug, emits 1 Mar–31 Aug and
							// reopens at 1 Sep, which the block after the loop emits as 1 Sep–31
							// Dec.
							dateFinEvenement = contratExterneEvenement.Date;
							// C'est l'aspect "Règle applicable à la date de sortie Motif.DateFin en plus dans la période" vérifiée
							// Tant qu'on est pas sur une interruption cela signifie que la sortie est bien incluse en même temps que le contrat.
							if (!isMotifInterruption)
							{
								// Only non-interruption events end the sub-period the day before
								// their date; an interruption date is kept as the last day.
								dateFinEvenement = dateFinEvenement.AddDays(-1);
							}

							// The sub-period is emitted only if it overlaps the activity (start
							// before the activity end or no start, and end after the activity
							// start), then clamped to the activity bounds. A close with no prior
							// start begins at the activity start.
							if (dateDebutEvenement == null || dateDebutEvenement < activite.DateFin)
							{
								if (dateFinEvenement > activite.DateDebut)
								{
									if (dateDebutEvenement == null || dateDebutEvenement < activite.DateDebut)
									{
										dateDebutEvenement = activite.DateDebut;
									}
									if (dateFinEvenement > activite.DateFin)
									{
										dateFinEvenement = activite.DateFin;
									}

									if (Mode == DADSUMode.Recuperation)
									{
										_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
											salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
											dateDebutEvenement.ToDateTime(), dateFinEvenement.ToDateTime(),
											dernierePeriodeActivite: dernierePeriodeActivite);
									}
									else
									{
										_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode,
											salarieContratPeriode, salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
											dateDebutEvenement.ToDateTime(), dateFinEvenement.ToDateTime(),
											null, dernierePeriodeActivite, rubriquesCachedActualisation);
									}

									// Set for every emitted period group, so the whole-activity
									// period fallback below is skipped.
									groupeMotifInterruptionFoundInPeriode = true;
								}
							}
							// Reset whether or not a group was emitted, so the next event starts
							// from a clean state.
							dateDebutEvenement = null;
							dateFinEvenement = null;
						}

						// Ecrit pour le cas du 20
						// il faut gérer les dates de sorties que l'inclusion exclusion du contrat
						if (!isMotifInterruption)
						{
							// Any non-interruption event, Debut or otherwise, opens a new
							// sub-period at its own date, including the event that just closed the
							// previous one.
							dateDebutEvenement = contratExterneEvenement.Date;
						}
					}
				}

				if (EnImport)
				{
					// In import, sub-periods come from DadsuPaieImport instead of the event state
					// machine, which does not run in this mode, so no sub-period is left open for
					// the block after this one.
					List<Periode> dadsuPeriodesEnCours =
						DadsuPaieImport.GetGroupesContratPeriodes(_salarieBlocContratEnCours as IDADSUSalarieContratOrganismePeriode);

					foreach (Periode periode in dadsuPeriodesEnCours)
					{
						if (Mode == DADSUMode.Recuperation)
						{
							_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
								salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
								periode.DebutPeriode.ToDateTime(), periode.FinPeriode.ToDateTime(),
								dernierePeriodeActivite: dernierePeriodeActivite);
						}
						else
						{
							_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode,
								salarieContratPeriode, salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
								periode.DebutPeriode.ToDateTime(), periode.FinPeriode.ToDateTime(),
								null, dernierePeriodeActivite, rubriquesCachedActualisation);
						}

						groupeMotifInterruptionFoundInPeriode = true;
					}
				}

				// A sub-period still open after the last event runs to the activity end;
				// dateFinEvenement is null here because every close resets it. The end is then
				// passed by ref to _etendDatesDernierePeriodePourCalculs, which may change it.
				if (dateDebutEvenement != null && dateDebutEvenement < activite.DateFin)
				{
					if (dateDebutEvenement < activite.DateDebut)
					{
						dateDebutEvenement = activite.DateDebut;
					}

					if (dateFinEvenement == null || dateFinEvenement > activite.DateFin)
					{
						dateFinEvenement = activite.DateFin;
					}

					// Le cas de figure de contrat multiples avec un évènement en période sur l'un des contrats
					// pouvait conduire à l'utilisation de salaire des autres contrats.

					// Etends la date de fin si on est en dernière période des calculs.
					_etendDatesDernierePeriodePourCalculs(DADSUStockee, activite, _salariePeriodeActiviteSuivante, _salarieDatesDebutPeriodesDADSUAvantFiltre,
						ref dateFinEvenement);

					if (Mode == DADSUMode.Recuperation)
					{
						_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
							salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
							dateDebutEvenement.ToDateTime(), dateFinEvenement.ToDateTime(),
							dernierePeriodeActivite: dernierePeriodeActivite);
					}
					else
					{
						_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
							salarieContratGroupe, _salarieBlocContratEnCours.InstanceId, dateDebutEvenement.ToDateTime(),
							dateFinEvenement.ToDateTime(), null, dernierePeriodeActivite, rubriquesCachedActualisation);
					}

					groupeMotifInterruptionFoundInPeriode = true;
				}

				if (!groupeMotifDebutFoundInPeriode)
				{
					// With no event inside the activity, one event group spanning the whole
					// activity is emitted, with the association itself as the current event block.
					_salarieBlocContratEvenementEnCours = ass;

					if (Mode == DADSUMode.Recuperation)
					{
						_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratEvenement, salarieContratEvenement,
							salarieContratGroupe, _salarieBlocContratEvenementEnCours.InstanceId,
							activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(),
							dernierePeriodeActivite: dernierePeriodeActivite);
					}
					else
					{
						_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratEvenement, salarieContratEvenement,
							salarieContratGroupe, _salarieBlocContratEvenementEnCours.InstanceId,
							activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(), null,
							dernierePeriodeActivite, rubriquesCachedActualisation);
					}
				}

				if (!groupeMotifInterruptionFoundInPeriode)
				{
					// No period group was emitted for this contract, so a single one covers the
					// whole activity, with the same end adjustment as above.
					dateDebutEvenement = activite.DateDebut;
					dateFinEvenement = activite.DateFin;

					// Etends la date de fin si on est en dernière période des calculs.
					_etendDatesDernierePeriodePourCalculs(DADSUStockee, activite, _salariePeriodeActiviteSuivante, _salarieDatesDebutPeriodesDADSUAvantFiltre,
						ref dateFinEvenement);

					if (Mode == DADSUMode.Recuperation)
					{
						_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
							salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
							dateDebutEvenement.ToDateTime(), dateFinEvenement.ToDateTime(),
							dernierePeriodeActivite: dernierePeriodeActivite);
					}
					else
					{
						_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
							salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
							dateDebutEvenement.ToDateTime(), dateFinEvenement.ToDateTime(),
							null, dernierePeriodeActivite, rubriquesCachedActualisation);
					}
				}

				// Outside Recuperation, manual event and period groups under this contract group
				// are put back after the computed ones.
				if (Mode != DADSUMode.Recuperation)
				{
					_remetsGroupesManuels(groupeCached, SourceDADSU_Cahier.SalarieContratEvenement,
						salarieContratEvenement,
						salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
						activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(),
						null, dernierePeriodeActivite, rubriquesCachedActualisation);

					_remetsGroupesManuels(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
						salarieContratGroupe, _salarieBlocContratEnCours.InstanceId,
						activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(),
						null, dernierePeriodeActivite, rubriquesCachedActualisation);
				}
			}

			if (Mode != DADSUMode.Recuperation)
			{
				// After all contracts, the activity itself becomes the contract and event context
				// and the external contract and caisse are cleared, so manual contract groups
				// keyed on activity.InstanceId can be restored under groupeParent.
				_salarieBlocContratEnCours = activite;
				_salarieBlocContratEvenementEnCours = activite;
				_salarieContratExterneEnCours = null;
				_salarieCaisseExterneEnCours = null;

				var periodesGroupes = _remetsGroupesManuels(groupeCached, SourceDADSU_Cahier.SalarieContrat,
					salarieContrat,
					groupeParent, activite.InstanceId, activite.DateDebut.ToDateTime(),
					activite.DateFin.ToDateTime(), null, dernierePeriodeActivite, rubriquesCachedActualisation);

				// Each restored manual contract group gets back its own manual event and period
				// groups.
				foreach (RubriqueGroupePaie rubriqueGroupePaie in periodesGroupes)
				{
					_remetsGroupesManuels(groupeCached, SourceDADSU_Cahier.SalarieContratEvenement,
						salarieContratEvenement, rubriqueGroupePaie,
						_salarieBlocContratEnCours.InstanceId, activite.DateDebut.ToDateTime(),
						activite.DateFin.ToDateTime(), null, dernierePeriodeActivite, rubriquesCachedActualisation);

					_remetsGroupesManuels(groupeCached, SourceDADSU_Cahier.SalarieContratPeriode, salarieContratPeriode,
						rubriqueGroupePaie, _salarieBlocContratEnCours.InstanceId,
						activite.DateDebut.ToDateTime(), activite.DateFin.ToDateTime(),
						null, dernierePeriodeActivite, rubriquesCachedActualisation);
				}
			}

			// Clearing the context keeps these contract fields from carrying over to whatever
			// builds groups next.
			_salarieBlocContratEnCours = null;
			_salarieBlocContratEvenementEnCours = null;
			_salarieContratExterneEnCours = null;
			_salarieCaisseExterneEnCours = null;
		}

		#endregion

		#region Périodes d'activité

		/// <summary>
		/// Returns true only when periodeEnCours is, by reference, the last period for which
		/// FiltreMotifs_PeriodeActivitePourFillonCICE returns false; scanning backwards skips later
		/// periods the filter returns true for. For periods A, B, C where only C returns true, the
		/// result is true for B and false for A and C. An empty list, or one where every period
		/// returns true, gives false.
		/// </summary>
		private static bool _estDernierePeriodeActivitePourFillonCICE(
			DADSUPaie dadsuPaie,
			IDADSUSalariePeriodeActivite periodeEnCours,
			UbiList<IDADSUSalariePeriodeActivite> periodesActivite)
		{

			for (int i = (periodesActivite.Count - 1); i >= 0; i--)
			{
				var isPeriodeTraitee = FSalarie.FiltreMotifs_PeriodeActivitePourFillonCICE(dadsuPaie, periodesActivite[i].MotifDebut, periodesActivite[i].MotifFin);

				if (!isPeriodeTraitee)
				{
					return ReferenceEquals(periodeEnCours, periodesActivite[i]);
				}
			}

			return false;
		}

		/// <summary>
		/// Emits one activity-period group per period under groupeSalarie and accumulates the
		/// employee and establishment sums for it; periodesPersonnalisees turns off the end-date
		/// extension.
		/// </summary>
		private void _generationSalariePeriodesActivite(
			DADSUGroupeCached groupeCached,
			RubriqueGroupePaie groupeSalarie, UbiList<IDADSUSalariePeriodeActivite> periodesActivite,
			bool periodesPersonnalisees,
			ListDADSURubriquesCached rubriquesCachedActualisation)
		{
			var salariePeriodeActivite = _getNoeudSalariePeriodeActivite();
			// The full list, and the current and next period, are kept in fields during the loop;
			// the list field is cleared after it.
			_salarieEnCoursPeriodesActivites = periodesActivite;

			for (var index = 0; index < periodesActivite.Count; index++)
			{
				_salariePeriodeActiviteEnCours = periodesActivite[index];
				// lastPerActivite follows list position, not whether later periods are skipped for
				// an excluded establishment.
				bool lastPerActivite = (index == (periodesActivite.Count - 1));

				if (EnImport)
				{
					// Recomputed for every period in import so DadsuPaieImport knows whether the
					// current one is the last retained by the CICE filter; reset to false after
					// the loop.
					DadsuPaieImport.DernierePeriodeActivitePourFillonCICE =
						_estDernierePeriodeActivitePourFillonCICE(this, this._salariePeriodeActiviteEnCours, this._salarieEnCoursPeriodesActivites);
				}

				_salariePeriodeActiviteSuivante = lastPerActivite ? null : periodesActivite[index + 1];
				// The establishment, its AT rate and the work place are all resolved as of the
				// period's end date, not its start.
				var paDeclarationEtablissement = _salariePeriodeActiviteEnCours.DateFin;

				var pacalculDateDebut = _salariePeriodeActiviteEnCours.DateDebut;
				var pacalculDateFin = _salariePeriodeActiviteEnCours.DateFin;

				// Etend la date de fin si on est en dernière période des calculs.
				if (!periodesPersonnalisees)
				{
					// Only the calculation end may be extended; the group and the sums use
					// pacalculDateFin, while paDeclarationEtablissement keeps the unextended end.
					_etendDatesDernierePeriodePourCalculs(DADSUStockee, _salariePeriodeActiviteEnCours, _salariePeriodeActiviteSuivante, _salarieDatesDebutPeriodesDADSUAvantFiltre,
						ref pacalculDateFin);
				}

				DateTime? actualiseDateDebutCalcul = UbiDate.ToNullableDateTime(pacalculDateDebut);
				DateTime? actualiseDateFinCalcul = UbiDate.ToNullableDateTime(pacalculDateFin);

				// For SalarieModifier the current establishment is neither recomputed nor cleared
				// here, so it keeps the value the field already holds.
				if (MessageInitial != MessageDADSU_Cahier.SalarieModifier)
				{
					// Calcul de l'établissement
					_salarieEtablissementEnCours = DADSUPaieHelper.GetEtablissementSalarie(this, _salariePosteEnCours, HistoriquesSalariePosteEnCours, paDeclarationEtablissement);

					// Periods in an excluded establishment are skipped entirely: no group and no
					// sums.
					if (_etablissementsExclus.Contains(_salarieEtablissementEnCours.InstanceId))
					{
						continue;
					}
				}

				_salarieEtablissementTauxATEnCours = DADSUPaieHelper.GetEtablissementTauxATSalarie(_salariePosteEnCours, HistoriquesSalariePosteEnCours, paDeclarationEtablissement, MainManager);

				// Mise à jour du numéro de l'établissement
				// FIXERREUR 96K1K5
				// il peut y avoir plusieurs regroupements par établissement
				// (même SIRET pour plusieurs unités légales), dans ce cas
				// l'établissement est déterminé en fonction de la période d'activité enregistrée les années précédentes.
				Guid? actualiserInstanceIdEtablissementAvecRegroupement = null;
				DADSURubriqueCached rubriqueCached = null;
				// Outside Recuperation, the previous declaration's root group for this period in
				// the cache supplies the InstanceId used to pick the NIC when several groupings
				// share a SIRET; with no cached group, null is passed.
				if (Mode != DADSUMode.Recuperation)
				{
					// on récupère la déclaration précédente
					// dans le cache. Les points d'insertion sont dans les groupes enfants et recherchés en se référençant à
					// la période d'activité / rubrique salarié début

					rubriqueCached = _getRubriqueGroupeRacine(rubriquesCachedActualisation, salariePeriodeActivite.Numero, groupeSalarie.InstanceId, _salariePeriodeActiviteEnCours.InstanceId);

					if (rubriqueCached != null)
					{
						actualiserInstanceIdEtablissementAvecRegroupement = rubriqueCached.InstanceId;
					}
				}

				_salarieNicEtablissementDansDeclarationEnCours = DADSUPaieHelper.GetNicEtablissementDansDeclarationSalarie(this, actualiserInstanceIdEtablissementAvecRegroupement, _salarieEtablissementEnCours, MainManager);

				_salarieLieuTravailEnCours = _getLieuTravailSalarie(_salariePosteEnCours, HistoriquesSalariePosteEnCours, paDeclarationEtablissement);

				// Without a work place the address is explicitly nulled so the previous period's
				// address is not reused.
				if (_salarieLieuTravailEnCours != null)
				{
					_salarieLieuTravailAdresseEnCours = PaieQueriesHelper.GetLieuTravailAdresse(_salarieLieuTravailEnCours, MainManager);
				}
				else
				{
					_salarieLieuTravailAdresseEnCours = null;
				}

				// Traitement Salarie Période d'activité
				RubriqueGroupePaie periodesGroupesParentSalarie = null;

				// The period group uses the calculation dates, possibly extended, and is flagged
				// as last by list position.
				if (Mode == DADSUMode.Recuperation)
				{
					periodesGroupesParentSalarie = _ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalariePeriodeActivite,
						salariePeriodeActivite, groupeSalarie,
						_salariePeriodeActiviteEnCours.InstanceId, actualiseDateDebutCalcul,
						actualiseDateFinCalcul, dernierePeriodeActivite: lastPerActivite);
				}
				else
				{
					periodesGroupesParentSalarie = _actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalariePeriodeActivite,
						salariePeriodeActivite, groupeSalarie,
						_salariePeriodeActiviteEnCours.InstanceId, actualiseDateDebutCalcul,
						actualiseDateFinCalcul, null, lastPerActivite, rubriquesCachedActualisation);
				}

				// Sums are accumulated twice over the same calculation and fiscal dates: into the
				// employee totals, then into the totals of the establishment identified by the
				// resolved NIC.
				DADSUPaieHelper.CumuleSommes(this, _salarieEnCours, _salariePosteEnCours,
					CalculsSalarieDADSU, SommesSalarieEnCours,
					pacalculDateDebut, pacalculDateFin, _salariePeriodeActiviteEnCours.DateDebutFiscal,
					_salariePeriodeActiviteEnCours.DateFinFiscal);
				DADSUPaieHelper.CumuleSommes(this, _salarieEnCours, _salariePosteEnCours,
					CalculsEtablissementDADSU, GetSommesEtablissement(_salarieNicEtablissementDansDeclarationEnCours),
					pacalculDateDebut,
					pacalculDateFin, _salariePeriodeActiviteEnCours.DateDebutFiscal,
					_salariePeriodeActiviteEnCours.DateFinFiscal);

				// code établissement et N°SIRET
				if (!_etablissementsADeclarer.Contains(_salarieEtablissementEnCours.InstanceId))
					_etablissementsADeclarer.Add(_salarieEtablissementEnCours.InstanceId);

				// Per-period context is reset so the next period does not see stale values.
				_salariePeriodeActiviteEnCours = null;
				_salariePeriodeActiviteSuivante = null;
				if (MessageInitial != MessageDADSU_Cahier.SalarieModifier)
				{
					_salarieEtablissementEnCours = null;
				}
				_salarieNicEtablissementDansDeclarationEnCours = null;
				_salarieLieuTravailEnCours = null;
				_salarieLieuTravailAdresseEnCours = null;
			}

			_salarieEnCoursPeriodesActivites = null;

			if (EnImport)
			{
				DadsuPaieImport.DernierePeriodeActivitePourFillonCICE = false;
			}
		}

		#endregion

		#region Inactivités

		/// <summary>
		/// Picks the absence matching an inactivity. Absences with an empty motif are ignored;
		/// among those overlapping the inactivity, bounds inclusive, one with identical start and
		/// end wins outright, otherwise the first overlapping one in list order is kept, and null
		/// if none overlap. For inactivity 10–20, absences 5–10 then 10–20 give 10–20; 5–10 then
		/// 15–25 give 5–10.
		/// </summary>
		private ISalarieAbsenceDADSU _getAbsence(List<ISalarieAbsenceDADSU> absences, IDADSUSalariePeriodeInactivite inactivite)
		{
			ISalarieAbsenceDADSU result = null;
			foreach (ISalarieAbsenceDADSU absence in absences)
			{
				if (string.IsNullOrEmpty(absence.Motif))
				{
					continue;
				}

				// An absence ending on the inactivity's first day, or starting on its last day,
				// still counts as overlapping.
				if (absence.DateFin < inactivite.DateDebut)
				{
					continue;
				}

				if (absence.DateDebut > inactivite.DateFin)
				{
					continue;
				}

				if (absence.DateDebut == inactivite.DateDebut &&
					absence.DateFin == inactivite.DateFin)
				{
					return absence;
				}

				if (result == null)
				{
					result = absence;
				}
			}

			return result;
		}

		/// <summary>
		/// Emits one inactivity group per period, holding its matching absence in
		/// _salarieAbsenceEnCours during the group call; inactivity groups are never flagged as the
		/// last activity period.
		/// </summary>
		private void _generationSalariePeriodesInactivite(
			DADSUGroupeCached groupeCached,
			RubriqueGroupePaie groupeSalarie, UbiList<IDADSUSalariePeriodeInactivite> periodesInactivite,
			List<ISalarieAbsenceDADSU> absences,
			ListDADSURubriquesCached rubriquesCachedActualisation)
		{
			var salariePeriodeInactivite = _getNoeudSalariePeriodeInactivite();
			for (var index = 0; index < periodesInactivite.Count; index++)
			{
				_salariePeriodeInactiviteEnCours = periodesInactivite[index];

				// Recherche l'absence correspondant à la période
				_salarieAbsenceEnCours = _getAbsence(absences, _salariePeriodeInactiviteEnCours);


				if (Mode == DADSUMode.Recuperation)
				{
					_ajouteGroupe(groupeCached, SourceDADSU_Cahier.SalariePeriodeInactivite,
						salariePeriodeInactivite, groupeSalarie,
						_salariePeriodeInactiviteEnCours.InstanceId,
						_salariePeriodeInactiviteEnCours.DateDebut.ToDateTime(),
						_salariePeriodeInactiviteEnCours.DateFin.ToDateTime(), dernierePeriodeActivite: false);
				}
				else
				{
					_actualiseGroupe(groupeCached, SourceDADSU_Cahier.SalariePeriodeInactivite,
						salariePeriodeInactivite, groupeSalarie,
						_salariePeriodeInactiviteEnCours.InstanceId,
						_salariePeriodeInactiviteEnCours.DateDebut.ToDateTime(),
						_salariePeriodeInactiviteEnCours.DateFin.ToDateTime(), null, false, rubriquesCachedActualisation);
				}

				// Both fields are cleared on every iteration, so no inactivity or absence context
				// outlives the loop.
				_salariePeriodeInactiviteEnCours = null;
				_salarieAbsenceEnCours = null;
			}
		}
		#endregion

		#endregion
	}

}
