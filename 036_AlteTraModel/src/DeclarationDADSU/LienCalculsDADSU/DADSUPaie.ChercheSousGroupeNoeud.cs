/*
 * Builds the occurrences of one node of the DADSU declaration structure from payroll data, in each
 * processing mode. In duplication, groups are added with _ajouteGroupe; in update they are
 * refreshed through the _actualiseSousGroupe* helpers; in import, groups read by DadsuPaieImport
 * are matched and added. _chercheSousGroupeNoeud dispatches on the node's source and number: nodes
 * from the initial source are ordinary groups with dedicated branches for specific group numbers,
 * while other sources generate activity periods or contracts. Several branches pass context to the
 * called helpers through instance fields (current contract, institution code, notice number,
 * hardship period and codes), and some clear these fields after each call. _remetsGroupesManuels
 * rereads root group rubriques from the update cache into a list, and
 * _traiteSousGroupeNoeudPrimesPeriodiques handles periodic bonus groups, returning true when it
 * has fully handled the node.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	public partial class DADSUPaie : DADSUPaie_Old
	{
		#region  Méthodes d'actualisation DADSU

		#region Gestion des groupes

		/// <summary>
		/// Permet d'ajouter une occurence d'élément de groupe.
		/// </summary>
		private List<AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie> _remetsGroupesManuels(
			DADSUGroupeCached groupeCached,
			SourceDADSU_Cahier sourceInitiale,
			SxxGroupe noeud,
			AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie parent,
			Guid? idObjetPaie,
			DateTime? debutPeriode, DateTime? finPeriode,
			string cle,
			bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
		{
			// Collects one entry per root group rubrique found in the update cache; when none is
			// found the caller gets this empty list rather than null.
			List<AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie> listeGroupes = new List<Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie>();
			// Ajout du groupe n° 1 sur le tableau des rubriques du groupe
			ListDADSURubriquesCached rubriquesCachedCourants = rubriquesCachedActualisation;
			// The parent's InstanceId goes through a null-conditional, so a call with a null
			// parent searches with a null instance id instead of throwing.
			DADSURubriqueCached rubriqueGroupeRacine = _getRubriqueGroupeRacine(rubriquesCachedCourants, noeud.Numero, parent?.InstanceId, idObjetPaie);
			// On bouclo dans la mesure ou l'on récupère un groupe
			while (rubriqueGroupeRacine != null)
			{
				// Ajout du groupe dans la liste
				listeGroupes.Add(_litGroupe(
					DADSUPaie._actionLecture.Actualisation,
					groupeCached,
					sourceInitiale,
					noeud,
					parent,
					rubriquesCachedActualisation,
					cle,
					null,
					rubriqueGroupeRacine,
					idObjetPaie,
					debutPeriode,
					finPeriode,
					dernierePeriodeActivite));
				// Recherche d'un nouveau groupe
				rubriquesCachedCourants = rubriquesCachedActualisation;
				// The arguments are identical on every pass, so leaving the loop depends only on
				// this lookup eventually returning null for them.
				rubriqueGroupeRacine = _getRubriqueGroupeRacine(rubriquesCachedCourants, noeud.Numero, parent?.InstanceId, idObjetPaie);
			}
			return listeGroupes;
		}

		/// <summary>
		/// Permet de chercher et ajouter les sous groupe d'un noeud.
		/// </summary>
		private void _chercheSousGroupeNoeud(
			DADSUGroupeCached groupeCached,
			SourceDADSU_Cahier sourceInitiale,
			SxxGroupe noeud,
			AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie parent,
			Guid? idObjetPaie,
			DateTime? debutPeriode, DateTime? finPeriode,
			bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
		{
			// Si la source est la source initiale : c'est donc un groupe
			if (noeud.Source == sourceInitiale)
			{
				// A missing update cache is replaced by an empty one, so every branch below passes
				// a non-null cache to the update helpers; only the local parameter changes, not
				// the caller's reference.
				if (rubriquesCachedActualisation is null)
					rubriquesCachedActualisation = new ListDADSURubriquesCached();
				#region Gestion des primes périodiques

				// Récupération du tableau de rubrique en cache
				if (!EnImport && noeud.EstGroupePeriodique)
				{
					// A true result means the periodic-bonus handler has already added or updated
					// every occurrence of this node, so the generic handling is skipped; on false
					// (no period, no calculation, or no periodic rubrique) processing falls
					// through.
					if (_traiteSousGroupeNoeudPrimesPeriodiques(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite, rubriquesCachedActualisation))
						return;
				}

				// Si c'est le groupe Part Employeur CICE
				if (!EnImport && noeud.Numero == "S40.G30.40")
				{
					// S40.G30.40 gets a dedicated handler first, and a true result ends processing
					// of the node.
					if (_traiteSousGroupeFillonCice(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, dernierePeriodeActivite, rubriquesCachedActualisation))
						return;

					// When that handler declines, the CICE amount on the current activity period
					// is set to 0, and the node is then handled like any other group.
					AffecteMontantCiceFSalariePeriodeActivite(_salariePeriodeActiviteEnCours, 0);
				}
				// A nature definition registered for this group number switches to nature-driven
				// handling, where each occurrence is keyed by a nature value from the list built
				// below.
				SxxRubriqueNature noeudRubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
				if (noeudRubriqueNature != null)
				{
					// These values are the occurrence keys: a multiple node gets one occurrence
					// per value, and a single node uses the first value to replace the "??"
					// placeholder.
					List<string> listeElementsRubriqueNature = RemplitElementsGroupesNature(noeudRubriqueNature);
					// En actualisation ou duplication
					if (!EnImport)
					{
						// si l'élément du groupe est multiple
						if (noeud.EstMultiple(this))
						{
							foreach (string element in listeElementsRubriqueNature)
							{
								// Duplication adds a new occurrence for each key; other modes
								// update the matching one through _actualiseSousGroupeUnique. An
								// empty key list produces no occurrence.
								if (Mode == DADSUMode.Duplication)
									_ajouteGroupe(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										element,
										null,
										dernierePeriodeActivite);
								else
									_actualiseSousGroupeUnique(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										element,
										dernierePeriodeActivite,
										rubriquesCachedActualisation);
							}
						}
						else
						{
							RubriqueGroupeNaturePaie rubriqueNature = null;
							// A single node is created or refreshed with the "??" placeholder as
							// its key, and the placeholder is replaced just below.
							if (Mode == DADSUMode.Duplication)
								rubriqueNature = (RubriqueGroupeNaturePaie)_ajouteGroupe(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									"??",
									null,
									dernierePeriodeActivite);
							else
							{
								RubriqueGroupeNaturePaie rubriqueTypeContrat = (RubriqueGroupeNaturePaie)_actualiseSousGroupeUnique(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									"??",
									dernierePeriodeActivite,
									rubriquesCachedActualisation);
								rubriqueNature = rubriqueTypeContrat;
							}
							// The placeholder is only overwritten while the occurrence still
							// carries it, so a value already set is kept. With values ["01","02"],
							// "??" becomes "01" for both Valeur and ValeurInitiale; with an empty
							// list both become null.
							if (rubriqueNature.RubriqueNature is not null && rubriqueNature.RubriqueNature.Valeur == "??")
							{
								rubriqueNature.RubriqueNature.Valeur = (listeElementsRubriqueNature.Count > 0 ? listeElementsRubriqueNature[0] : null);
								rubriqueNature.RubriqueNature.ValeurInitiale = (listeElementsRubriqueNature.Count > 0 ? listeElementsRubriqueNature[0] : null);
							}
						}
					} // En import
					else
					{
						// In import, groups read from the imported data are matched to the nature
						// values instead of being recalculated; the flag records whether any value
						// produced a group.
						bool isGroupeAjoute = false;
						// Resolves the payroll object whose imported groups are listed next.
						IPaieTransactable objetPaie = CurrentObjetPaie(sourceInitiale, idObjetPaie, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(FinPeriode));
						List<AlteTra.CalculsDADSU.Donnees.RubriqueGroupe> listeGroupeMultiple = DadsuPaieImport.RemplitListeGroupesMultiples(noeud, parent, objetPaie);
						foreach (string cle in listeElementsRubriqueNature)
						{
							// Finds the first imported group whose nature rubrique, looked up
							// among its children by NumeroRubriqueNature, holds the current key; a
							// group without that child never matches.
							AlteTra.CalculsDADSU.Donnees.RubriqueGroupe rubriqueGroupe = listeGroupeMultiple.Find(
								delegate (AlteTra.CalculsDADSU.Donnees.RubriqueGroupe item)
								{
									AlteTra.CalculsDADSU.Donnees.RubriqueDonnee rubriqueTypeContrat = null;
									// Only the first child carrying the nature number counts, so a
									// later child with the same number is ignored.
									foreach (AlteTra.CalculsDADSU.Donnees.RubriqueDonnee rubriqueDonnee in item.DonneesEnfantsDuplicationOuSauvegarde)
									{
										if (rubriqueDonnee.Numero == noeudRubriqueNature.NumeroRubriqueNature)
										{
											rubriqueTypeContrat = rubriqueDonnee;
											break;
										}
									}
									return rubriqueTypeContrat != null && rubriqueTypeContrat.Valeur == cle;
								});
							// A matching imported group is always added. A multiple node is added
							// even without a match, with a null imported group, so every nature
							// value still yields an occurrence.
							if (rubriqueGroupe != null || noeud.EstMultiple(this))
							{
								// On force l'ajout mais on ne doit pas ajouter le term aléa
								_ajouteGroupe(
									rubriqueGroupe,
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									cle,
									null,
									dernierePeriodeActivite);
								// If no value produced a group, the fallback below adds a single
								// occurrence keyed by the first nature value, and only when that
								// list is not empty.
								isGroupeAjoute = true;
							}
						}
						// Si le groupe n'a pas été ajouté correctement et que le terme a pour aléa le terme "??" on le remplace par la première occurrence du groupe : permet l'import des DADSU à échelons, taux # des cahier.																			   
						if (!isGroupeAjoute && listeElementsRubriqueNature.Count > 0)
							_ajouteGroupe(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, listeElementsRubriqueNature[0], null, dernierePeriodeActivite);
					}
				}
				else
				{
					#region Gestion des Institutions de retraite complémentaires IRC, IHR et AGIRC ARRCO

					// && binds tighter than ||, so this reads (S44.G03.05, or S48.G55.15 below
					// dV04) and not importing. S44.G03.05 enters here at any version, while
					// S48.G55.15 from dV04 on goes to the next branch.
					if ((noeud.Numero == "S44.G03.05" || noeud.Numero == "S48.G55.15" && Version < DADSUVersion.dV04) && !EnImport)
					{
						// En actualisation ou duplication
						bool isGroupeAjoute = false;
						// parent is dereferenced directly here, so this branch needs a non-null
						// parent.
						ListDADSURubriquesCached rubriquesCachedDuNoeudCourant = _getRubriquesGroupesCached(rubriquesCachedActualisation, noeud.Numero, parent.InstanceId);
						// [27 papaye 12.2 8263] - utilise les données des IRC (chargées par le RAJB6) :
						//							plus de code litéral 010 ...
						// Patch [27 papaye 12.2 8263] - en actualisation, l'objet paie n'était pas récupéré
						// Récupère la date de fin de période d'activité
						UbiDate dateFinPeriode = _salariePeriodeActiviteEnCours != null ? _salariePeriodeActiviteEnCours.DateFin : UbiDate.FromNullableDateTime(parent.FinPeriode);
						// Contracts are the ones valid at the end of the current activity period,
						// or at the parent's period end when no period is current. One occurrence
						// is built per contract, keyed by the contract's InstanceId instead of
						// idObjetPaie.
						foreach (IContratExterne contrat in DADSUPaieHelper.GetContrats(_salarieContratsIRCParDate, dateFinPeriode))
						{
							_salarieContratExterneAGIRCARRCO = contrat; // La propriété sera utilisée par les méthodes appelées par "_actualiseSousGroupeMultiple" => "_n : sera rempli avec EmetteurTopRubIRCAGIRCARRCOCached"
							if (Mode == DADSUMode.Duplication)
								_ajouteGroupe(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									contrat.InstanceId,
									debutPeriode,
									finPeriode,
									null,
									null,
									dernierePeriodeActivite);
							else
							{
								// PB 19796 : sauvegarde "multiple"
								_actualiseSousGroupeObjetUnique(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									contrat.InstanceId,
									debutPeriode,
									finPeriode,
									null,
									dernierePeriodeActivite,
									rubriquesCachedActualisation);
							}
							// The field is cleared after each call, so code running after this
							// loop does not see the last contract.
							_salarieContratExterneAGIRCARRCO = null;

							isGroupeAjoute = true;
						}
						// le groupe n'a pas été ajouté car pas de contrat IRC ou autre 
						_actualiseSousGroupeObjetMultiple(
							groupeCached,
							sourceInitiale,
							noeud,
							parent,
							idObjetPaie,
							debutPeriode,
							finPeriode,
							null,
							dernierePeriodeActivite,
							rubriquesCachedActualisation);
						// On sort de la méthode si le groupe a été inséré correctement, sinon on continue le traitement
						if (isGroupeAjoute)
							return;
						// Reached only when no contract was found: the node then gets one plain
						// occurrence with the caller's idObjetPaie. The
						// _actualiseSousGroupeObjetMultiple call just above runs in both cases, in
						// duplication mode too.
						if (Mode == DADSUMode.Duplication)
							_ajouteGroupe(
								groupeCached,
								sourceInitiale,
								noeud,
								parent,
								idObjetPaie,
								debutPeriode,
								finPeriode,
								null,
								null,
								dernierePeriodeActivite);
						else
							_actualiseSousGroupeMultiple(
								groupeCached,
								sourceInitiale,
								noeud,
								parent,
								idObjetPaie,
								debutPeriode,
								finPeriode,
								null,
								dernierePeriodeActivite,
								rubriquesCachedActualisation,
								true);
					}
					#endregion

					#region Bloc S48.G55.15 version 4
					// Sets the right flow for BV DADSU V4                
					else if (noeud.Numero == "S48.G55.15" && Version >= DADSUVersion.dV04 && !EnImport)
					{
						bool isGroupeAjoute = false;
						ListDADSURubriquesCached rubriquesCachedDuNoeudCourant = _getRubriquesGroupesCached(rubriquesCachedActualisation, noeud.Numero, parent.InstanceId);
						// [27 papaye 12.2 8263] - utilise les données des IRC (chargées par le RAJB6) :
						//							plus de code litéral 010 ...
						// Patch [27 papaye 12.2 8263] - en actualisation, l'objet paie n'était pas récupéré
						// Récupère la date de fin de période d'activité
						UbiDate dateFinPeriode = _salariePeriodeActiviteEnCours != null ? _salariePeriodeActiviteEnCours.DateFin : UbiDate.FromNullableDateTime(parent.FinPeriode);
						// From dV04 the loop runs over institution codes instead of contracts.
						// Each code is exposed through
						// _codeInstitutionRetraiteComplementaireEnCours, and the occurrence is
						// built with a null payroll object id.
						foreach (string codeIRC in DADSUPaieHelper.GetCodesInstitutionRetraiteComplementaire(this, _salarieContratsIRCParDate, dateFinPeriode))
						{
							_codeInstitutionRetraiteComplementaireEnCours = codeIRC;

							if (Mode == DADSUMode.Duplication)
								_ajouteGroupe(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									null,
									debutPeriode,
									finPeriode,
									null,
									null,
									dernierePeriodeActivite);
							else
							{
								_actualiseSousGroupeObjetUnique(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									null,
									debutPeriode,
									finPeriode,
									null,
									dernierePeriodeActivite,
									rubriquesCachedActualisation);
							}
							isGroupeAjoute = true;
							// The code is reset after each occurrence, so processing after the
							// loop does not reuse it.
							_codeInstitutionRetraiteComplementaireEnCours = null;
						}
						// le groupe n'a pas été ajouté car pas de contrat IRC ou autre 
						_actualiseSousGroupeObjetMultiple(
							groupeCached,
							sourceInitiale,
							noeud,
							parent,
							idObjetPaie,
							debutPeriode,
							finPeriode,
							null,
							dernierePeriodeActivite,
							rubriquesCachedActualisation);

						// On sort de la méthode si le groupe a été inséré correctement, sinon on continue le traitement
						if (isGroupeAjoute)
							return;
						// Same fallback as the earlier retirement branch, reached only when no
						// institution code was returned.
						if (Mode == DADSUMode.Duplication)
							_ajouteGroupe(
								groupeCached,
								sourceInitiale,
								noeud,
								parent,
								idObjetPaie,
								debutPeriode,
								finPeriode,
								null,
								null,
								dernierePeriodeActivite);
						else
							_actualiseSousGroupeMultiple(
								groupeCached,
								sourceInitiale,
								noeud,
								parent,
								idObjetPaie,
								debutPeriode,
								finPeriode,
								null,
								dernierePeriodeActivite,
								rubriquesCachedActualisation,
								true);
					}
					#endregion
					else
					{
						#region Gestion des Organisme de retraite complémentaire IRCANTEC

						// Gestion des Organismes de retraite on prend les valeurs du rajb6 en V2
						if (noeud.Numero == "S42.G05.05" && !EnImport)
						{
							ListDADSURubriquesCached rubriquesCachedDuNoeudCourant = _getRubriquesGroupesCached(rubriquesCachedActualisation, noeud.Numero, parent.InstanceId);
							// [27 papaye 12.2 8263] - utilise les données des IRC (chargées par le RAJB6)
							//                       - plus de code litéral 010 ...
							// Récupère la date de fin de période d'activité
							UbiDate dateFinPeriode = _salariePeriodeActiviteEnCours != null ? _salariePeriodeActiviteEnCours.DateFin : UbiDate.FromNullableDateTime(parent.FinPeriode);
							// 1er contrat IRCANTEC (dans la mesure où il n'y a pas de contrat, pas de 1ère itération)
							List<IContratExterne> m_ListeContratsIrcantecEnCours = DADSUPaieHelper.GetContrats(_salarieContratsIrcantecParDate, dateFinPeriode);
							// Only the first contract valid at that date is used. The single
							// occurrence is built whether or not a contract exists; with no
							// contract the field is null.
							_salarieContratExterneIrcantec = (m_ListeContratsIrcantecEnCours != null && m_ListeContratsIrcantecEnCours.Count > 0) ? m_ListeContratsIrcantecEnCours[0] : null; // La propriété sera utilisée par les méthodes appelées par "_actualiseSousGroupeUnique" => "_n" sera rempli avec EmetteurTopRubIRCAGIRCARRCOCached
							if (Mode == DADSUMode.Duplication)
								_ajouteGroupe(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, null, null, dernierePeriodeActivite);
							else
								_actualiseSousGroupeUnique(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, null, dernierePeriodeActivite, rubriquesCachedActualisation);

							// The field is cleared and the method returns, so none of the later
							// branches run for S42.G05.05.
							_salarieContratExterneIrcantec = null;
							return;
						}
						#endregion

						// Gestion des org compl retraite tranche 2
						else if (noeud.Numero == "S43.G05.05" && !EnImport)
						{
							ListDADSURubriquesCached rubriquesCachedDuNoeudCourant = _getRubriquesGroupesCached(rubriquesCachedActualisation, noeud.Numero, parent.InstanceId);
							// [27 papaye 12.2 8263] - utilise les données des IRC (chargées par le RAJB6)
							//                       - plus de code litéral 010 ...
							// Récupère la date de fin de période d'activité
							UbiDate dateFinPeriode = _salariePeriodeActiviteEnCours != null ? _salariePeriodeActiviteEnCours.DateFin : UbiDate.FromNullableDateTime(parent.FinPeriode);
							// Same pattern as S42.G05.05, using the CNRACL contracts and
							// _salarieContratExterneCnracl.
							List<IContratExterne> m_ListeContratsCnraclEnCours = DADSUPaieHelper.GetContrats(_salarieContratsCnraclParDate, dateFinPeriode);

							// 1er contrat CNRACL L351-1
							_salarieContratExterneCnracl = (m_ListeContratsCnraclEnCours != null && m_ListeContratsCnraclEnCours.Count > 0) ? m_ListeContratsCnraclEnCours[0] : null; // La propriété sera utilisée par les méthodes appelées par "_actualiseSousGroupeUnique" => "_m"
							if (Mode == DADSUMode.Duplication)
								_ajouteGroupe(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, null, null, dernierePeriodeActivite);
							else
								_actualiseSousGroupeUnique(groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, null, dernierePeriodeActivite, rubriquesCachedActualisation);
							_salarieContratExterneCnracl = null;
							return;
						}
						// Gestion des preavis
						else if (noeud.Numero == "S48.G55.05" && !EnImport)
						{
							// The notice counter is reset here and incremented before each call,
							// so the called helpers see 1, 2, ... as the current notice number.
							_salarieEnCours_NumeroPreavis = 0;
							// As a do-while, the body runs at least once: with
							// _salarieEnCours_NombrePreavis = 3 it builds notices 1, 2 and 3, and
							// with 0 it still builds one, numbered 1.
							do
							{
								_salarieEnCours_NumeroPreavis += 1;

								if (Mode == DADSUMode.Duplication)
									_ajouteGroupe(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										null,
										null,
										dernierePeriodeActivite);
								else
									_actualiseSousGroupeUnique(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										null,
										dernierePeriodeActivite,
										rubriquesCachedActualisation);
							} while (!(_salarieEnCours_NumeroPreavis >= _salarieEnCours_NombrePreavis));
							// Outside duplication, one multiple update runs after the loop with
							// false as its last argument, unlike the default branch, which passes
							// true.
							if (Mode != DADSUMode.Duplication)
								_actualiseSousGroupeMultiple(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									null,
									dernierePeriodeActivite,
									rubriquesCachedActualisation,
									false);
						}
						// Gestion Penibilite depuis DADSU v5 et nvlls periodes : rubriques ajoutées permettent de lire qq avant groupe de la version 4 !!
						else if (noeud.Numero == "S65.G05.00" && !EnImport && Version >= DADSUVersion.dV05)
						{
							// Both fields are cleared before the loop, so the S65.G05.05 branch
							// cannot see values left by an earlier node.
							_salarieEnCours_PeriodePenibilite = null;
							_salarieEnCours_FacteurPenibilite = null;
							// Each entry pairs a period with its hardship codes. Index 0 is the
							// start and index 1 the end, so the list needs at least two dates; the
							// occurrence uses that period instead of the caller's.
							foreach (var periodeEtCodePenibilitePair in _salarieEnCours_PeriodesCodesPenibilites)
							{
								List<UbiDate> periodePenibilite = periodeEtCodePenibilitePair.Key;
								// These fields stay set after the call, and the S65.G05.05 branch
								// reads the codes and the period from them, so it depends on them
								// still describing the pair being processed.
								_salarieEnCours_CodesPenibilite = periodeEtCodePenibilitePair.Value;
								_salarieEnCours_PeriodePenibilite = periodePenibilite;
								if (Mode == DADSUMode.Duplication)
									_ajouteGroupe(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										periodePenibilite[0].ToDateTime(),
										periodePenibilite[1].ToDateTime(),
										null,
										null,
										dernierePeriodeActivite);
								else
									_actualiseSousGroupeUnique(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										periodePenibilite[0].ToDateTime(),
										periodePenibilite[1].ToDateTime(),
										null,
										dernierePeriodeActivite,
										rubriquesCachedActualisation);
							}
							// The trailing multiple update uses the caller's period and the "??"
							// key, not a hardship period.
							if (Mode != DADSUMode.Duplication)
								_actualiseSousGroupeMultiple(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									"??",
									dernierePeriodeActivite,
									rubriquesCachedActualisation,
									false);
						}
						// Gestion Penibilite depuis DADSU v5 et nvlls periodes
						else if (noeud.Numero == "S65.G05.05" && !EnImport && Version >= DADSUVersion.dV05)
						{
							// When the parent branch set no codes, no occurrence is built, but the
							// multiple update below still runs outside duplication.
							if (_salarieEnCours_CodesPenibilite != null)
							{
								foreach (string codePenibilite in _salarieEnCours_CodesPenibilite)
								{
									// Each code becomes both the occurrence key and
									// _salarieEnCours_FacteurPenibilite, within the period stored
									// by the S65.G05.00 branch.
									_salarieEnCours_FacteurPenibilite = codePenibilite;

									if (Mode == DADSUMode.Duplication)
										_ajouteGroupe(
											groupeCached,
											sourceInitiale,
											noeud,
											parent,
											idObjetPaie,
											_salarieEnCours_PeriodePenibilite[0].ToDateTime(),
											_salarieEnCours_PeriodePenibilite[1].ToDateTime(),
											codePenibilite,
											null,
											dernierePeriodeActivite);
									else
										_actualiseSousGroupeUnique(
											groupeCached,
											sourceInitiale,
											noeud,
											parent,
											idObjetPaie,
											_salarieEnCours_PeriodePenibilite[0].ToDateTime(),
											_salarieEnCours_PeriodePenibilite[1].ToDateTime(),
											codePenibilite,
											dernierePeriodeActivite,
											rubriquesCachedActualisation);
								}
							}
							if (Mode != DADSUMode.Duplication)
								_actualiseSousGroupeMultiple(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									"??",
									dernierePeriodeActivite,
									rubriquesCachedActualisation,
									false);
						}
						// Gestion Penibilité DADSU avant v5 et anciennes périodes
						else if (noeud.Numero == "S65.G40.00" && !EnImport && Version < DADSUVersion.dV05)
						{
							// Ajout groupes en duplication
							for (int i = 0; i < _salarieEnCours_CodesPenibilites.Count; i++)
							{
								// Before dV05 the codes come from
								// _salarieEnCours_CodesPenibilites, which must not be null, and
								// the occurrences use the caller's period.
								if (Mode == DADSUMode.Duplication)
									_ajouteGroupe(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										_salarieEnCours_CodesPenibilites[i],
										null,
										dernierePeriodeActivite);
								else
									_actualiseSousGroupeUnique(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										_salarieEnCours_CodesPenibilites[i],
										dernierePeriodeActivite,
										rubriquesCachedActualisation);
							}
							if (Mode != DADSUMode.Duplication)
								_actualiseSousGroupeMultiple(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									"??",
									dernierePeriodeActivite,
									rubriquesCachedActualisation,
									false);
						}
						// Gestion des 'rubriques nature
						else if (noeud.RubriqueNature != null && !EnImport)
						{
							// For other nodes carrying a nature rubrique, the keys come from the
							// technical rubrique list, built with the same helper and flag as in
							// the periodic-bonus handler.
							var list = DADSUPaieHelper.RemplitListeAjouterSupprimer(noeud, ListeRubriquesCahierTechnique, true);
							foreach (string element in list)
							{
								// Update goes through the nature-specific helper here rather than
								// _actualiseSousGroupeUnique.
								if (Mode == DADSUMode.Duplication)
									_ajouteGroupe(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										element,
										null,
										dernierePeriodeActivite);
								else
									_actualiseSousGroupeNatureMultiple(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										element,
										dernierePeriodeActivite,
										rubriquesCachedActualisation);
							}
						}
						// Gestion des sous "multiples"
						else if (EnImport && noeud.EstMultiple(this))
						{

							// In import, a multiple node takes every group read from the import,
							// each added as it is, with no key.
							IPaieTransactable objetPaie = CurrentObjetPaie(sourceInitiale, idObjetPaie, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(FinPeriode));
							List<AlteTra.CalculsDADSU.Donnees.RubriqueGroupe> listeGroupeMultiple = DadsuPaieImport.RemplitListeGroupesMultiples(noeud, parent, objetPaie);
							foreach (AlteTra.CalculsDADSU.Donnees.RubriqueGroupe rubriqueGroupe in listeGroupeMultiple)
							{
								// On force l'ajout mais on ne doit pas ajouter le terme aléa
								_ajouteGroupe(rubriqueGroupe, groupeCached, sourceInitiale, noeud, parent, idObjetPaie, debutPeriode, finPeriode, null, null, dernierePeriodeActivite);
							}

						}
						// Adresse des OF de Préavis
						else if (noeud.Numero == "S48.G55.00")
						{
							// S48.G55.00 has no EnImport test, so it is also reached in import
							// when the node is not multiple. It is built only for the last
							// activity period and skipped otherwise.
							if (dernierePeriodeActivite)
							{
								if (Mode == DADSUMode.Duplication)
									_ajouteGroupe(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										null,
										null,
										dernierePeriodeActivite);
								else
									_actualiseSousGroupeUnique(
										groupeCached,
										sourceInitiale,
										noeud,
										parent,
										idObjetPaie,
										debutPeriode,
										finPeriode,
										null,
										dernierePeriodeActivite,
										rubriquesCachedActualisation);
							}
						}
						else
						{
							// Default: duplication adds one occurrence, and other modes run a
							// multiple update with true as the last argument.
							if (Mode == DADSUMode.Duplication)
								_ajouteGroupe(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									null,
									null,
									dernierePeriodeActivite);
							else
								_actualiseSousGroupeMultiple(
									groupeCached,
									sourceInitiale,
									noeud,
									parent,
									idObjetPaie,
									debutPeriode,
									finPeriode,
									null,
									dernierePeriodeActivite,
									rubriquesCachedActualisation,
									true);
						}
					}
				}
					#endregion
			}
			// Si l'on est sur un groupe de type "L" à générer
			else
			{
				// Nodes from another source are generated rather than read: activity periods or
				// contracts. Any other source value adds nothing.
				switch (noeud.Source)
				{
					case SourceDADSU_Cahier.PériodesActivité:
						// Activity periods are passed sorted by end date, together with the
						// current employee's customised periods.
						_generationSalariePeriodesActivite(
							groupeCached, 
							parent,
							_dadsuSalarieEnCours.DADSUSalariePeriodesActivite.SortedBy(CstDADSUSalariePeriodeActivite.DateFin), 
							_dadsuSalarieEnCours.PeriodesActivitesPersonnalisees,
							rubriquesCachedActualisation);
						break;
					case SourceDADSU_Cahier.Contrats:
						// _salariePeriodeActiviteEnCours is dereferenced here, so contract nodes
						// must be processed while an activity period is current.
						_generationSalarieContrats(groupeCached, parent, _salariePeriodeActiviteEnCours, _salariePeriodeActiviteEnCours.DADSUSalarieContratOrganismePeriodes, rubriquesCachedActualisation, dernierePeriodeActivite);
						break;
				}
			}
		}
		
		
		/// <summary>
		/// Cherche et traite des sous éléments généré à partir de "périodes" paramétrée dans un code de calcul dédié
		/// </summary>
		private bool _traiteSousGroupeNoeudPrimesPeriodiques(
			DADSUGroupeCached groupeCached,
			SourceDADSU_Cahier sourceInitiale,
			SxxGroupe noeud,
			AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueGroupePaie parent,
			Guid? idObjetPaie,
			DateTime? debutPeriode,
			DateTime? finPeriode,
			bool dernierePeriodeActivite, ListDADSURubriquesCached rubriquesCachedActualisation)
		{
			// Il faut une période de référence
			if (debutPeriode is null || finPeriode is null)
				return false;
			// Periodic bonuses are only handled when a calculation is registered under this
			// invariable code; otherwise false lets the caller fall back.
			ICalculDADSU calculs = GetCalculDADSUByCodeInvariable("S40.G28.10.002");
			if (calculs != null)
			{
				List<ElementCalculDonnee> listeElementsRubriquesPeriodique = new List<AlteTra.Model.Declarations.DeclarationsHelper.ElementCalculDonnee>();
				// Keeps only the elements whose rubrique has a periodicity other than Aucune.
				foreach (ElementCalculDonnee e in calculs.GetListeElementsRubriques())
				{
					IRubrique rubriqueP = e.AssociationCalculDonneeRubrique.Rubrique;
					if (rubriqueP.Periodicite != PeriodiciteEnum.Aucune)
						listeElementsRubriquesPeriodique.Add(e);
				}
				// Bon on a des rubriques périodiques on peut lancer le cacul
				if (listeElementsRubriquesPeriodique.Count > 0)
				{
					// Each key gets two passes: one for the rubriques tied to a period, then the
					// group holding the remaining rubriques.
					var list = DADSUPaieHelper.RemplitListeAjouterSupprimer(noeud, ListeRubriquesCahierTechnique, true);
					foreach (string element in list)
					{
						// On génère les rubriques ayant une période
						_traiteSousGroupesPrimesPeriodiques_RubriquesPeriode(
							groupeCached,
							sourceInitiale,
							noeud,
							parent,
							idObjetPaie,
							debutPeriode.Value,
							finPeriode.Value,
							element,
							dernierePeriodeActivite,
							rubriquesCachedActualisation,
							listeElementsRubriquesPeriodique);
						// On genere les autres rubriques
						if (Mode == DADSUMode.Duplication)
							_ajouteGroupe(
						   groupeCached,
						   sourceInitiale,
						   noeud,
						   parent,
						   idObjetPaie,
						   debutPeriode,
						   finPeriode,
						   element,
						   null,
						   dernierePeriodeActivite);
						else
							_actualiseSousGroupePrimePeriodique(
								groupeCached,
								sourceInitiale,
								noeud,
								parent,
								idObjetPaie,
								debutPeriode,
								finPeriode,
								element,
								null,
								dernierePeriodeActivite,
								rubriquesCachedActualisation);
					}
					// true is returned as soon as periodic rubriques exist, even if the key list
					// was empty and nothing was added, and this makes the caller stop.
					return true;
				}
			}
			// false covers both a missing calculation and a calculation without any periodic
			// rubrique.
			return false;

		}
		#endregion
		#endregion
	}
}
