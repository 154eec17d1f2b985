/*
 * Builds the lists of payroll objects from which a DADSU declaration's groups are generated, and
 * decides which stored elements stay in a group. _remplitElementsGroupe_Old works from the
 * requested source. It returns the objects for that source (issuer, filer, declared employees,
 * activity and inactivity periods, establishments, fees, contract-organism periods and their
 * events), each with the date range it covers. Nested sources read the object produced by their
 * parent group through objetPrecedent. _estDansElementsGroupe filters elements,
 * _addObjetFromPaie_Old creates a group rubric and recurses into child nodes, and
 * _remplitListeAGIRCARRCO gathers AGIRC-ARRCO contracts from three levels.
 */
using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using System.Collections.Generic;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
	public partial class DADSUPaie_Old : DADSUBase
	{
		/// <summary>
		/// Gathers contracts that pass _testeCaisseAGIRCARRCO from three places in turn: the
		/// employee, the establishment at dateFin, then the main establishment. Only the first
		/// contract found for a fund InstanceId is kept, so an employee contract wins over
		/// establishment contracts for the same fund. NePasDeclarerDADSU is checked only for the
		/// employee's own contracts.
		/// </summary>
		private List<IContratExterne> _remplitListeAGIRCARRCO(IDADSUSalarie dadsuSalarie, UbiDate dateDebut, UbiDate dateFin)
		{
			List<IContratExterne> ret = new List<IContratExterne>();
			ISalarieDADSU salarieDADSU = dadsuSalarie.SalarieDADSU;
			ISalarie salarie = salarieDADSU.Salarie;
			ISalariePoste salariePoste = salarie.SalariePoste;
			// Fund ids already returned, used to skip the same fund at the establishment levels;
			// the employee loop does not consult it, so two employee contracts on one fund are
			// both returned.
			List<System.Guid> caissesAdd = new List<System.Guid>();

			// The category status is read at dateFin only if the activity-period rubric map holds
			// this key; otherwise it stays null and is passed to the test as null.
			string m_ValeurCategorie = null;
			string codeRubrique = null;
			if (RubriqueDonneePeriodeActivite.AssociationsRubriqueVariable.TryGetValue("PeriodeActivite_StatutCategorielAgircArrco", out codeRubrique))
			{
				DADSUPaieHelper.ValeurDADSU valeur = MainManager.DeclarationDADSUManager.GetObjetPaieDADSURubrique(salarieDADSU, codeRubrique, dateFin, ValeursDADSUEnCours);
				if (valeur != null)
					m_ValeurCategorie = valeur.Valeur;
			}

			// le salarie
			foreach (IContratExterne contratExterne in salarie.SalarieContratExternes)
			{
				ICaisseExterne caisseExterne = contratExterne.CaisseExterne;
				if (!caisseExterne.NePasDeclarerDADSU)
				{
					if (_testeCaisseAGIRCARRCO(contratExterne, caisseExterne, m_ValeurCategorie, dateDebut, dateFin))
					{
						caissesAdd.Add(caisseExterne.InstanceId);
						ret.Add(contratExterne);
					}
				}
			}

			// l'etablissement
			IEtablissement etablissementPoste = salariePoste.GetEtablissementAtDate(dateFin);
			if (etablissementPoste != null)
			{
				foreach (IContratExterne contratExterne in etablissementPoste.EtablissementContratsExternes)
				{
					ICaisseExterne caisseExterne = contratExterne.CaisseExterne;
					if (!caissesAdd.Contains(caisseExterne.InstanceId))
					{
						if (_testeCaisseAGIRCARRCO(contratExterne, caisseExterne, m_ValeurCategorie, dateDebut, dateFin))
						{
							caissesAdd.Add(caisseExterne.InstanceId);
							ret.Add(contratExterne);
						}
					}
				}
			}

			// l'etablissement principal
			IEtablissement etablissementPrincipal = MainManager.DossierManager.EtablissementPrincipal;
			if (etablissementPrincipal != null)
			{
				foreach (IContratExterne contratExterne in etablissementPrincipal.EtablissementContratsExternes)
				{
					ICaisseExterne caisseExterne = contratExterne.CaisseExterne;
					if (!caissesAdd.Contains(caisseExterne.InstanceId))
					{
						if (_testeCaisseAGIRCARRCO(contratExterne, caisseExterne, m_ValeurCategorie, dateDebut, dateFin))
						{
							caissesAdd.Add(caisseExterne.InstanceId);
							ret.Add(contratExterne);
						}
					}
				}
			}
			return ret;
		}
		
		private _listeElements _remplitElementsGroupe_Old(SourceDADSU_Cahier sourcePrecedente, SourceDADSU_Cahier sourceDemandee, RubriqueGroupePaie parent, IPaieTransactable objetPrecedent)
		{
			// Default range for every element is the declaration's own bounds; for an employer
			// attestation with a contract end date, that date replaces the end.
			DateTime? debutPeriode = (DateTime?)_dadsuStockee.DateDebut;
			DateTime? finPeriode = (DateTime?)_dadsuStockee.DateFin;
			if (_dadsuStockee.Message == MessageDADSU.AttestationEmployeur && _dadsuStockee.AEDDateFinContrat != null)
				finPeriode = (DateTime?)_dadsuStockee.AEDDateFinContrat;
			_listeElements ret = new _listeElements();

			switch (sourceDemandee)
			{
				case SourceDADSU_Cahier.DADSU:
					ret.AddElement(MainManager.DeclarationDADSUManager.GetEmetteur(), debutPeriode, finPeriode, sourceDemandee);
					break;
				case SourceDADSU_Cahier.Deposant:
					ret.AddElement(MainManager.DeclarationDADSUManager.GetDeposantDeclaration(), debutPeriode, finPeriode, sourceDemandee);
					break;
				case SourceDADSU_Cahier.SalarieDeclare:
					// Sorting by employee code keeps the output order stable; only employees
					// accepted by SalarieEstADeclarer are added.
					foreach (IDADSUSalarie dadsuSalarie in _dadsuStockee.DADSUSalaries.SortedBy(CstDADSUSalarie.CodeSalarie))
					{
						if (SalarieEstADeclarer(dadsuSalarie, DADSUStockee))
							ret.AddElement(dadsuSalarie.SalarieDADSU.Salarie, debutPeriode, finPeriode, sourceDemandee);
					}
					break;
				case SourceDADSU_Cahier.PeriodeActivite:
					// This case and the other cases that test sourcePrecedente only add elements
					// when nested under the expected parent source; otherwise they return an empty
					// list.
					if (sourcePrecedente == SourceDADSU_Cahier.SalarieDeclare)
					{
						ISalarie salarie = objetPrecedent as ISalarie;
						ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
						IDADSUSalarie dadsuSalarie = _dadsuStockee.GetFromDADSUSalaries(salarieDADSU.InstanceId);
						
						if (dadsuSalarie.DADSUSalariePeriodesActivite.Count > 0)
						{
							// Each period carries its own dates, replacing the declaration bounds.
							UbiList<IDADSUSalariePeriodeActivite> periodes = dadsuSalarie.DADSUSalariePeriodesActivite.SortedBy(CstDADSUSalariePeriodeActivite.DateDebut);
							foreach (IDADSUSalariePeriodeActivite periode in periodes)
							{
								debutPeriode = UbiDate.ToNullableDateTime(periode.DateDebut);
								finPeriode = UbiDate.ToNullableDateTime(periode.DateFin);
								// For an employer attestation, only the last period in start-date
								// order has its end replaced by the contract end date; the test
								// compares references to the last list item.
								if (_dadsuStockee.Message == MessageDADSU.AttestationEmployeur && _dadsuStockee.AEDDateFinContrat != null && periode == periodes[periodes.Count - 1])
									finPeriode = UbiDate.ToNullableDateTime(_dadsuStockee.AEDDateFinContrat);
								ret.AddElement(periode, debutPeriode, finPeriode, sourceDemandee);

							}
						}

						// dernier objet du DADSUSalarie
						_dernierePeriodeActivite_Old = ret.Count > 0 ? ret[ret.Count - 1].ObjetPaie : null;
					}
					break;
				case SourceDADSU_Cahier.PeriodeInactivite:
					if (sourcePrecedente == SourceDADSU_Cahier.SalarieDeclare)
					{
						ISalarie salarie = objetPrecedent as ISalarie;
						ISalarieDADSU salarieDADSU = salarie.SalarieDADSU;
						IDADSUSalarie dadsuSalarie = _dadsuStockee.GetFromDADSUSalaries(salarieDADSU.InstanceId);
						UbiDate _debut = _dadsuStockee.DateDebut;
						UbiDate _fin = _dadsuStockee.DateFin;
						bool dernierePeriodeActiviteDansPeriodeAED = false;
						GereDecalagePaie(_dadsuStockee, salarie, salarieDADSU, MainManager, ref _debut, ref _fin, ref dernierePeriodeActiviteDansPeriodeAED, ValeursDADSUEnCours);

						// Ordered by start, then end, then motif. When DateValidite is set, the
						// element is dated on that single day for both start and end; otherwise
						// the period's own dates are used.
						foreach (IDADSUSalariePeriodeInactivite periode in dadsuSalarie.DADSUSalariePeriodesInactivite.SortedBy(CstDADSUSalariePeriodeInactivite.DateDebut + "," + CstDADSUSalariePeriodeInactivite.DateFin + "," + CstDADSUSalariePeriodeInactivite.Motif))
						{
							var debut = UbiDate.ToNullableDateTime(periode.DateDebut);
							var fin = UbiDate.ToNullableDateTime(periode.DateFin);
							var creation = UbiDate.ToNullableDateTime(periode.DateValidite);
							if (creation == null)
							{
								ret.AddElement(periode, debut, fin, sourceDemandee);
							}
							else
							{
								ret.AddElement(periode, creation, creation, sourceDemandee);
							}
						}
					}
					break;
				case SourceDADSU_Cahier.Etablissement:
					foreach (IDADSUEtablissement dadsuEtablissement in _dadsuStockee.DADSUEtablissements.SortedBy(CstDADSUEtablissement.CodeEtablissement))
					{
						// Only establishments whose Declare is not Non are listed.
						if (dadsuEtablissement.Declare != DeclareEnum.Non)
							ret.AddElement(dadsuEtablissement.EtablissementDADSU.Etablissement, debutPeriode, finPeriode, sourceDemandee);
					}
					break;
				case SourceDADSU_Cahier.Honoraire:
					foreach (IDADSUEtablissement dadsuEtablissement in _dadsuStockee.DADSUEtablissements.SortedBy(CstDADSUEtablissement.CodeEtablissement))
					{
						if (dadsuEtablissement.Declare != DeclareEnum.Non)
						{
							// An establishment enters the fee list only if at least one of its
							// fees is declared; the loop stops at the first one found.
							bool alimenterListe = false;
							foreach (IDADSUHonoraire dadsuHonoraire in dadsuEtablissement.DADSUHonoraires)
							{
								if (dadsuHonoraire.Declare != DeclareEnum.Non)
								{
									alimenterListe = true;
									break;
								}
							}
							if (alimenterListe)
								ret.AddElement(dadsuEtablissement, debutPeriode, finPeriode, sourceDemandee);
						}
					}
					break;
				case SourceDADSU_Cahier.HonoraireDetail:
					if (sourcePrecedente == SourceDADSU_Cahier.Honoraire)
					{
						// Lists the declared fees of the establishment produced by the parent
						// Honoraire group.
						IDADSUEtablissement dadsuEtablissement = objetPrecedent as IDADSUEtablissement;
						if (dadsuEtablissement != null)
						{
							foreach (IDADSUHonoraire dadsuHonoraire in dadsuEtablissement.DADSUHonoraires)
							{
								if (dadsuHonoraire.Declare != DeclareEnum.Non)
									ret.AddElement(dadsuHonoraire, debutPeriode, finPeriode, sourceDemandee);
							}
						}
					}
					break;
				case SourceDADSU_Cahier.MotifCycleVie:
					// One element per contract-organism link of the activity period whose organism
					// is declared, dated by the period. If none qualifies, the parent object is
					// added with the parent group's dates, so the group still appears once.
					if (sourcePrecedente == SourceDADSU_Cahier.PeriodeActivite)
					{
						bool ajouteElementDefaut = false;
						IDADSUSalariePeriodeActivite periode = objetPrecedent as IDADSUSalariePeriodeActivite;
						if (periode != null)
						{
							foreach (var item in periode.DADSUSalarieContratOrganismePeriodes)
							{
								if (item.DADSUSalarieContratOrganisme != null && item.DADSUSalarieContratOrganisme.Declare != DeclareEnum.Non)
								{
									ret.AddElement(item, periode.DateDebut.ToDateTime(), periode.DateFin.ToDateTime(), sourceDemandee);
									ajouteElementDefaut = true;
								}
							}
						}
						if (!ajouteElementDefaut)
							ret.AddElement(objetPrecedent, parent.DebutPeriode, parent.FinPeriode, sourceDemandee);
					}
					break;
				case SourceDADSU_Cahier.MotifCycleVieDetail:
					if (sourcePrecedente == SourceDADSU_Cahier.MotifCycleVie)
					{
						bool ajouteElementDefaut = false;
						var periodeDADSU = objetPrecedent as IDADSUSalarieContratOrganismePeriode;
						if (periodeDADSU != null)
						{
							IDADSUSalariePeriodeActivite periodeActivite = periodeDADSU.DADSUSalariePeriodeActivite;
							if (periodeActivite != null)
							{
								if (periodeDADSU.DADSUSalarieContratOrganisme != null && periodeDADSU.DADSUSalarieContratOrganisme.SalarieContratExterne != null)
								{
									UbiList<IContratExterneEvenement> evts = periodeDADSU.DADSUSalarieContratOrganisme.SalarieContratExterne.ContratExterneEvenements;
									if (evts != null)
									{
										foreach (var evt in evts)
										{
											// Keeps events dated inside the activity period, both
											// bounds inclusive; events without a date are ignored.
											if (evt.Date != null && evt.Date >= periodeActivite.DateDebut && evt.Date <= periodeActivite.DateFin)
											{
												ret.AddElement(evt, periodeActivite.DateDebut.ToDateTime(), periodeActivite.DateFin.ToDateTime(), sourceDemandee);
												ajouteElementDefaut = true;
											}
										}
									}
								}
							}
						}
						if (!ajouteElementDefaut)
							ret.AddElement(objetPrecedent, parent.DebutPeriode, parent.FinPeriode, sourceDemandee);
					}
					break;
				// Cuts the activity period into ranges bounded by contract events, taken in list
				// order; the walk stops at the first event after the period. A Debut event opens a
				// range at its date. Any other event closes the open range, or one starting at the
				// period start if none is open. It closes on the event date for an Interruption,
				// otherwise the day before. Each closed range is clipped to the period and kept if
				// it overlaps.
				case SourceDADSU_Cahier.MotifCycleVieDetailGroup:
					if (sourcePrecedente == SourceDADSU_Cahier.MotifCycleVie)
					{
						bool ajouteElementDefaut = false;
						var periodeDADSU = objetPrecedent as IDADSUSalarieContratOrganismePeriode;
						if (periodeDADSU != null)
						{
							IDADSUSalariePeriodeActivite periodeActivite = periodeDADSU.DADSUSalariePeriodeActivite;
							if (periodeActivite != null)
							{
								if (periodeDADSU.DADSUSalarieContratOrganisme != null && periodeDADSU.DADSUSalarieContratOrganisme.SalarieContratExterne != null)
								{
									UbiList<IContratExterneEvenement> evts = periodeDADSU.DADSUSalarieContratOrganisme.SalarieContratExterne.ContratExterneEvenements;
									if (evts != null)
									{
										DateTime? debutActivite = (DateTime?)periodeActivite.DateDebut;
										DateTime? finActivite = (DateTime?)periodeActivite.DateFin;
										DateTime? debut = null;
										DateTime? fin = null;
										#region Evenements dans la période
										foreach (var evt in evts)
										{
											if (evt.Date != null && evt.Date > periodeActivite.DateFin)
												break;
											if (evt.Date == null)
												continue;
											bool debutContrat = evt.Type == TypeMotifContratExterneEvenement.Debut;
											bool finContrat = evt.Type == TypeMotifContratExterneEvenement.Interruption;
											// Example: period 1 Jan–31 Dec with Debut 1 Mar then
											// Interruption 30 Jun. Debut opens at 1 Mar.
											// Interruption gives fin 30 Jun with no day
											// subtracted, so 1 Mar–30 Jun is added. Nothing
											// reopens, because Interruption does not set debut.
											if (debut != null || !debutContrat)
											{
												fin = UbiDate.ToNullableDateTime(evt.Date);
												if (!finContrat)
													fin = fin.Value.AddDays(-1.0);
												if ((debut == null || debut < finActivite) && fin > debutActivite)
												{
													if (debut == null || debut < debutActivite)
														debut = debutActivite;
													if (fin > finActivite)
														fin = finActivite;
													ret.AddElement(periodeDADSU, debut, fin, sourceDemandee);
													ajouteElementDefaut = true;
												}
												debut = null;
												fin = null;
											}
											// Every event other than an Interruption opens a new
											// range at its own date, including the one that just
											// closed the previous range.
											if (!finContrat)
												debut = UbiDate.ToNullableDateTime(evt.Date);
										}
										#endregion
										// A range still open after the walk runs to the activity
										// end, since fin was reset after each closed range.
										// Example: one other-type event on 1 Apr in 1 Jan–31 Dec
										// gives 1 Jan–31 Mar, then this tail 1 Apr–31 Dec. The
										// tail is added only when the FinPeriode member is after
										// the activity start.
										if (debut != null && debut < finActivite)
										{
											if (FinPeriode > debutActivite)
											{
												if (debut < debutActivite)
													debut = debutActivite;
												if (fin == null || fin > finActivite)
													fin = finActivite;
												ret.AddElement(periodeDADSU, debut, fin, sourceDemandee);
												ajouteElementDefaut = true;
											}
										}
									}
								}
							}
						}
						// No range produced: fall back to one element for the parent object with
						// the parent group's dates.
						if (!ajouteElementDefaut)
							ret.AddElement(objetPrecedent, parent.DebutPeriode, parent.FinPeriode, sourceDemandee);
					}
					break;
				default:
					break;
			}
			return ret;
		}

		/// <summary>
		/// Decides whether an element stays in its group, by checks applied in order. garder false
		/// always rejects. Repair mode needs the object to resolve and, when a nature list is
		/// given, its key to be in it. Edition mode drops group S48.G55.00 unless it is the last
		/// AED period. The add/remove list and the group element list then apply.
		/// </summary>
		private bool _estDansElementsGroupe(_listeElements elementsGroupe, List<string> elementsAjouterSupprimer, List<string> elementsGroupesNature, SourceDADSU_Cahier source, Guid? idObjetPaie, UbiDate debut, UbiDate fin, string numero, string cle, bool dernierePeriodeAED, bool garder)
		{
			if (!garder)
				return false;

			if (ReparationDoublons)
			{
				IPaieTransactable objet = CurrentObjetPaie(source, idObjetPaie, debut, fin);
				if (objet == null)
					return false;
				if (elementsGroupesNature != null && elementsGroupesNature.Count > 0 && !elementsGroupesNature.Exists(item => item == cle))
					return false;
			}

			// In Edition mode this group number is kept only when dernierePeriodeAED is true.
			if (Mode == DADSUMode.Edition && numero == "S48.G55.00" && !dernierePeriodeAED)
					return false;

			// A non-empty add/remove list rejects elements without a key. An empty but non-null
			// list accepts them and skips the id matching below.
			if (elementsAjouterSupprimer != null)
			{
				if (elementsAjouterSupprimer.Count > 0 && String.IsNullOrEmpty(cle))
					return false;
			}
			else
			{
				// Without an add/remove list, an element with an id must match an object already
				// in elementsGroupe; an element without an id passes.
				if (elementsGroupe != null && idObjetPaie != null)
				{
					// In this source one object appears several times with different ranges, so
					// the id and both dates must all match; CompareNullableProperty returning 0 is
					// taken as equal.
					if (source == SourceDADSU_Cahier.MotifCycleVieDetailGroup)
					{
						var debutPeriode = UbiDate.ToNullableDateTime(debut);
						var finPeriode = UbiDate.ToNullableDateTime(fin);
						var element = elementsGroupe.Find(item => item.ObjetPaie.InstanceId == idObjetPaie && PaieOutils.CompareNullableProperty(debutPeriode, item.DebutPeriode) == 0 && PaieOutils.CompareNullableProperty(finPeriode, item.FinPeriode) == 0);
						if (element == null)
							return false;
					}
					else
					{
						var element = elementsGroupe.Find(item => item.ObjetPaie.InstanceId == idObjetPaie);
						if (element == null)
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Creates the group rubric for objetPaie; a rubric with no parent is appended to the
		/// tree's root list ListeRubriquesGenerees_Arbre. Child data nodes become data rubrics.
		/// Child group nodes are generated through _genereNoeudDADSUFromPaie with objetPaie and
		/// this node's Source as context. nbLignes is shared by reference across the whole
		/// recursion.
		/// </summary>
		private RubriqueGroupePaie _addObjetFromPaie_Old(SxxGroupe noeud, RubriqueGroupePaie parent, IPaieTransactable objetPaie, DateTime? debutPeriode, DateTime? finPeriode, string cle, ref int nbLignes)
		{
			RubriqueGroupePaie ret = _instancieRubriqueGroupePaie(noeud, parent, objetPaie.InstanceId, debutPeriode, finPeriode, cle);
			if (parent == null)
				this.ListeRubriquesGenerees_Arbre.Add(ret);

			foreach (SxxBase item in noeud.Enfants)
			{
				// IsAssignableFrom also matches subclasses of the node types.
				if (typeof(SxxDonnee).IsAssignableFrom(item.GetType()))
				{
					// Data rubrics are skipped when partial generation is on, except in Edition
					// mode, where they are always instantiated.
					if (!GenerationPartielleActivee || Mode == DADSUMode.Edition)
						_instancieRubriqueDonneePaie(item, ret, null, cle, ref nbLignes);
				}
				if (typeof(SxxGroupe).IsAssignableFrom(item.GetType()))
					_genereNoeudDADSUFromPaie((SxxGroupe)item, ret, objetPaie, noeud.Source, ref nbLignes);
			}
			return ret;
		}
	}
}
