/*
 * Collects cotisation rubrics from one bulletin and turns them into display rows grouped by risk.
 * AddLigne checks each rubric and stores it in one of two places: a flat list for rubrics with no
 * sub-risk, or a per-risk bucket of sub-risk lines marked as regularisation when an attachment
 * start date is set. GetLignes then walks the risks in numeric code order. For each it emits
 * either a header followed by sub-risk rows or aggregated risk rows, merging lines by base or by
 * rate, keeping regular and regularisation lines apart, and zeroing any base or rate column the
 * risk does not print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Bulletins;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.Bulletins
{
	public class LigneBulletinClarifieManager
	{
		/// <summary>
		/// Buckets of sub-risk lines keyed by their risk, compared with the dictionary's default
		/// equality for IRisque; filled only by AddLigne and read only by GetLignes.
		/// </summary>
		private Dictionary<IRisque, List<WrapperLigneBulletinClarifie>> _risqueWithLigneBulletinClarifie;
		private IList<WrapperLigneBulletinClarifie> _rubriqueWithoutSousRisque;
		/// <summary>
		/// Fixed at construction; it drives the choice between the detailed and aggregated layouts
		/// in AfficheDetailSousRisque.
		/// </summary>
		private bool                   _estSalarieCadre;

		public LigneBulletinClarifieManager(IStatutConventionnel statutConventionnel)
		{
			_risqueWithLigneBulletinClarifie = new Dictionary<IRisque, List<WrapperLigneBulletinClarifie>>();
			// Only TypeCadre counts as cadre; every other statutory type is treated as non-cadre.
			_estSalarieCadre = (statutConventionnel.TypeStatutConventionnel == TypeStatutConventionnelEnum.TypeCadre);
			_rubriqueWithoutSousRisque = new List<WrapperLigneBulletinClarifie>();

		}

		public void AddLigne (IBulletinRubrique bulletinRubrique)
		{
			IRubrique rubrique = bulletinRubrique.Rubrique;
			ISousRisque sousRisque = rubrique.SousRisque;

			// Only cotisation rubrics are accepted; any other type throws before anything is
			// stored.
			if (rubrique.TypeRubrique != TypeRubriqueEnum.Cotisation)
			{
				throw new Exception("La rubrique " + rubrique.Code + " n'est pas une rubrique de type cotisation.");
			}

			if (sousRisque == null)
			{
				// Rubrics without a sub-risk keep their own code and label, and these lines are
				// never flagged as regularisation.
				_rubriqueWithoutSousRisque.Add(new WrapperLigneBulletinClarifie(rubrique.Code,
																				rubrique.Libelle,
																				bulletinRubrique.Base,
																				bulletinRubrique.TauxSalarial,
																				bulletinRubrique.PartSalariale,
																				bulletinRubrique.TauxPatronal,
																				bulletinRubrique.PartPatronale,
																				TypeLigneBulletinClarifieEnum.Rubrique));
				return;
			}

			IRisque risque = sousRisque.Risque;

			if (risque == null)
			{
				// A sub-risk must belong to a risk; otherwise the line cannot be bucketed and an
				// exception is thrown.
				throw new Exception("Le sous risque " + sousRisque.Code + " n'est pas affecté à un risque.");
			}

			if (!_risqueWithLigneBulletinClarifie.ContainsKey(risque))
			{
				_risqueWithLigneBulletinClarifie.Add(risque, new List<WrapperLigneBulletinClarifie>());
			}


			List<WrapperLigneBulletinClarifie> ligne = _risqueWithLigneBulletinClarifie[risque];
			// The line carries the sub-risk's code and label rather than the rubric's. A non-null
			// DateDebutRattachement marks it as a regularisation, so it is grouped separately from
			// regular lines later on.
			ligne.Add(new WrapperLigneBulletinClarifie(sousRisque.Code,
			                                           sousRisque.Libelle,
			                                           bulletinRubrique.Base,
			                                           bulletinRubrique.TauxSalarial,
			                                           bulletinRubrique.PartSalariale,
			                                           bulletinRubrique.TauxPatronal,
			                                           bulletinRubrique.PartPatronale,
			                                           TypeLigneBulletinClarifieEnum.SousRisque,
			                                           bulletinRubrique.DateDebutRattachement != null ));
		}

		public List<WrapperLigneBulletinClarifie> GetLignesRubriqueWithNoSousRisque()
		{
			return _rubriqueWithoutSousRisque.OrderBy(x => x.Code).ToList();
		}
		public List<WrapperLigneBulletinClarifie> GetLignes()
		{
			var ret = new List<WrapperLigneBulletinClarifie>();
			// Risk codes are parsed as integers, so "10" sorts after "9"; a non-numeric code makes
			// int.Parse throw.
			foreach (IRisque risque in _risqueWithLigneBulletinClarifie.Keys.ToList().OrderBy(x => int.Parse(x.Code)))
			{
				var ligneBulletinClarifies = _risqueWithLigneBulletinClarifie[risque].ToList().OrderBy(x => x.Code);
				if (AfficheDetailSousRisque(risque, _estSalarieCadre))
				{
					// The header row carries only the risk's code and label, with every amount set
					// to zero.
					ret.Add(new WrapperLigneBulletinClarifie(risque.Code, risque.Libelle,0, 0, 0, 0, 0, TypeLigneBulletinClarifieEnum.Risque));
					foreach (var ligne in GetLigneSousRisquesWithGrouping(ligneBulletinClarifies, risque))
					{
						// Parts are always shown; base and rates are blanked per the risk's print
						// flags, after the grouping has summed them.
						decimal baseCell = risque.ImpressionBase ? ligne.Base : 0;
						decimal tauxSalarial = risque.ImpressionTauxSalarial ? ligne.TauxSalarial : 0;
						decimal tauxPatronal = risque.ImpressionTauxPatronal ? ligne.TauxPatronal : 0;

						ret.Add(new WrapperLigneBulletinClarifie(ligne.Code, "  " + ligne.Libelle,baseCell , tauxSalarial, ligne.PartSalariale, tauxPatronal, ligne.PartPatronale, TypeLigneBulletinClarifieEnum.SousRisque));
					}
				}
				else
				{
					foreach (var ligne in GetLigneRisquesWithGrouping(ligneBulletinClarifies, risque))
					{
						decimal baseCell = risque.ImpressionBase ? ligne.Base : 0;
						decimal tauxSalarial = risque.ImpressionTauxSalarial ? ligne.TauxSalarial : 0;
						decimal tauxPatronal = risque.ImpressionTauxPatronal ? ligne.TauxPatronal : 0;

						ret.Add(new WrapperLigneBulletinClarifie(risque.Code, risque.Libelle, baseCell, tauxSalarial, ligne.PartSalariale, tauxPatronal, ligne.PartPatronale, TypeLigneBulletinClarifieEnum.Risque));
					}
				}
			}

			return ret;
		}

		private bool AfficheDetailSousRisque(IRisque risque, bool estUnSalarieCadre)
		{
			// Because && binds tighter than ||, this reads: both flags set means detail for
			// everyone; only the cadre flag means detail for cadres only; only the non-cadre flag
			// means detail for non-cadres only; neither flag means the aggregated layout.
			if (risque.AffichageDetailCadre && risque.AffichageDetailNonCadre ||
				risque.AffichageDetailCadre && estUnSalarieCadre ||
			    risque.AffichageDetailNonCadre && estUnSalarieCadre == false)
			{
				return true;
			}

			return false;
		}
		
		private IEnumerable<WrapperLigneBulletinClarifie> GetLigneSousRisquesWithGrouping(IEnumerable<WrapperLigneBulletinClarifie> sousRisques, IRisque risque)
		{
			var results = new List<WrapperLigneBulletinClarifie>();

			// When none of the three columns is printed, lines sharing a code are merged whatever
			// their base or rate, regular lines before regularisation lines.
			if (!risque.ImpressionBase && !risque.ImpressionTauxPatronal && !risque.ImpressionTauxSalarial)
			{
				results.AddRange(sousRisques.Where(x => !x.EstUneRegularisation).GroupBy(x => x.Code).Select(ligne => GroupAll(ligne, risque, TypeLigneBulletinClarifieEnum.SousRisque)));
				results.AddRange(sousRisques.Where(x => x.EstUneRegularisation).GroupBy(x => x.Code).Select(ligne => GroupAll(ligne, risque, TypeLigneBulletinClarifieEnum.SousRisque)));
			}
			else
			{
				GroupByAndAddToResult(sousRisques, risque, results, false, TypeLigneBulletinClarifieEnum.SousRisque);
				GroupByAndAddToResult(sousRisques, risque, results, true, TypeLigneBulletinClarifieEnum.SousRisque);
			}
			
			// OrderBy is stable, so for equal codes the regular row still comes before its
			// regularisation row.
			return results.OrderBy(x => x.Code);
		}

		/// <summary>
		/// Merges lines in two passes. First, lines sharing a key (code and base for sub-risks,
		/// base alone for risks) become one row through GroupByBase, which sums rates and parts; if
		/// a key held several lines, that row is added at once. Second, each remaining single-line
		/// row is merged with the other singles that have the same rates (and the same code for
		/// sub-risks) through GroupByTaux, which sums bases and parts. Example: singles with base
		/// 1000 and base 2000, both with rates 0.5/1.0, give one row with base 3000 and rates
		/// 0.5/1.0.
		/// </summary>
		private void GroupByAndAddToResult(IEnumerable<WrapperLigneBulletinClarifie> sousRisques, IRisque risque, List<WrapperLigneBulletinClarifie> result, bool casRegularisation, TypeLigneBulletinClarifieEnum type)
		{
			List<WrapperLigneBulletinClarifie> cas = new List<WrapperLigneBulletinClarifie>();
			if (type == TypeLigneBulletinClarifieEnum.SousRisque)
			{
				cas = sousRisques.Where(x => x.EstUneRegularisation == casRegularisation)
				                         .GroupBy(x => new {Code = x.Code, Base = x.Base})
				                         .Select(ligne => GroupByBase(ligne, risque, TypeLigneBulletinClarifieEnum.SousRisque)).ToList();
			}
			else
			{
				cas = sousRisques.Where(x => x.EstUneRegularisation == casRegularisation)
				                         .GroupBy(x => x.Base)
				                         .Select(ligne => GroupByBase(ligne, risque, TypeLigneBulletinClarifieEnum.Risque)).ToList();
			}

			// Rows built from several same-key lines go out first, ahead of any rate-merged rows.
			result.AddRange(cas.Where(x => x.IsGroup));
			foreach (WrapperLigneBulletinClarifie ligne in cas)
			{
				if (ligne.IsGroup == false)
				{
					if (type == TypeLigneBulletinClarifieEnum.SousRisque)
					{
						// The current line is still unflagged, so it matches itself; the list is
						// never empty and First() inside GroupByTaux is safe.
						var ligneSameCodeAndTaux = cas.Where(x => x.IsGroup == false && x.Code == ligne.Code && x.TauxPatronal == ligne.TauxPatronal &&  x.TauxSalarial == ligne.TauxSalarial).ToList();
						// Flagging stops later iterations from emitting these lines again. It only
						// touches the intermediate rows in cas, which GroupByBase created, so the
						// wrappers stored by AddLigne stay unchanged.
						ligneSameCodeAndTaux.ForEach(x => x.IsGroup = true);
						result.Add(GroupByTaux(ligneSameCodeAndTaux, risque, TypeLigneBulletinClarifieEnum.SousRisque));
					}
					else
					{
						var groupedligne = cas.Where(x => x.IsGroup == false && x.TauxPatronal == ligne.TauxPatronal && x.TauxSalarial == ligne.TauxSalarial).ToList();
						groupedligne.ForEach(x => x.IsGroup = true);
						result.Add(GroupByTaux(groupedligne, risque, TypeLigneBulletinClarifieEnum.Risque));
					}
				}
			}
		}
		
		/// <summary>
		/// Unlike the sub-risk path, the result is not sorted; regular rows come first, then
		/// regularisation rows.
		/// </summary>
		private IEnumerable<WrapperLigneBulletinClarifie> GetLigneRisquesWithGrouping(IEnumerable<WrapperLigneBulletinClarifie> sousRisques, IRisque risque)
		{
			var results = new List<WrapperLigneBulletinClarifie>();

			if (!risque.ImpressionBase && !risque.ImpressionTauxPatronal && !risque.ImpressionTauxSalarial)
			{
				GroupAllAndAddToResult(sousRisques, risque, results, false, TypeLigneBulletinClarifieEnum.Risque);
				GroupAllAndAddToResult(sousRisques, risque, results, true, TypeLigneBulletinClarifieEnum.Risque);
			}
			else
			{
				GroupByAndAddToResult(sousRisques, risque, results, false, TypeLigneBulletinClarifieEnum.Risque);
				GroupByAndAddToResult(sousRisques, risque, results, true, TypeLigneBulletinClarifieEnum.Risque);
			}
			
			return results;
		}

		/// <summary>
		/// Sums every line of one kind into a single row and drops it when all five values are
		/// zero. An empty input also gives an all-zero row, because for risk rows the code and
		/// label come from the risk and First() is never called.
		/// </summary>
		private void GroupAllAndAddToResult(IEnumerable<WrapperLigneBulletinClarifie> sousRisques, IRisque risque, List<WrapperLigneBulletinClarifie> result, bool casRegularisation, TypeLigneBulletinClarifieEnum type)
		{
			WrapperLigneBulletinClarifie regularisation;

			regularisation = GroupAll(sousRisques.Where(x => x.EstUneRegularisation == casRegularisation), risque, type);
			if (regularisation.Base != 0 || regularisation.PartPatronale != 0 || regularisation.PartSalariale != 0 || regularisation.TauxPatronal != 0 || regularisation.TauxSalarial != 0)
			{
				result.Add(regularisation);
			}
		}

		/// <summary>
		/// The lines in the group share their rates, so the rates are taken from the first line,
		/// while bases and parts are summed.
		/// </summary>
		private WrapperLigneBulletinClarifie GroupByTaux(IEnumerable<WrapperLigneBulletinClarifie> lignesBulletin, IRisque risque, TypeLigneBulletinClarifieEnum typeLigne)
		{
			return new WrapperLigneBulletinClarifie(typeLigne == TypeLigneBulletinClarifieEnum.Risque ? risque.Code : lignesBulletin.First().Code,
			                                        typeLigne == TypeLigneBulletinClarifieEnum.Risque ? risque.Libelle : lignesBulletin.First().Libelle,
			                                        lignesBulletin.Sum(x => x.Base),
			                                        lignesBulletin.First().TauxSalarial,
			                                        lignesBulletin.Sum(x => x.PartSalariale),
			                                        lignesBulletin.First().TauxPatronal,
			                                        lignesBulletin.Sum(x => x.PartPatronale),
			                                        lignesBulletin.Count() > 1,
			                                        typeLigne);
			
		}

		/// <summary>
		/// The lines in the group share their base, so it is taken from the first line, while rates
		/// and parts are summed. Example: rates 0.3/0.7 and 0.2/0.3 on base 1000 give rates
		/// 0.5/1.0.
		/// </summary>
		private WrapperLigneBulletinClarifie GroupByBase(IEnumerable<WrapperLigneBulletinClarifie> lignesBulletin, IRisque risque, TypeLigneBulletinClarifieEnum typeLigne)
		{
			return new WrapperLigneBulletinClarifie(typeLigne == TypeLigneBulletinClarifieEnum.Risque ? risque.Code : lignesBulletin.First().Code,
			                                        typeLigne == TypeLigneBulletinClarifieEnum.Risque ? risque.Libelle : lignesBulletin.First().Libelle,
			                                        lignesBulletin.First().Base,
			                                        lignesBulletin.Sum(x => x.TauxSalarial),
			                                        lignesBulletin.Sum(x => x.PartSalariale),
			                                        lignesBulletin.Sum(x => x.TauxPatronal),
			                                        lignesBulletin.Sum(x => x.PartPatronale),
			                                        lignesBulletin.Count() > 1,
													typeLigne);
			
		}
		/// <summary>
		/// Sums bases and rates as well as parts; it is used only when the risk prints no base or
		/// rate, so GetLignes zeroes those summed values before display.
		/// </summary>
		private WrapperLigneBulletinClarifie GroupAll(IEnumerable<WrapperLigneBulletinClarifie> lignesBulletin, IRisque risque, TypeLigneBulletinClarifieEnum typeLigne)
		{
			return new WrapperLigneBulletinClarifie(typeLigne == TypeLigneBulletinClarifieEnum.Risque ? risque.Code : lignesBulletin.First().Code,
			                                        typeLigne == TypeLigneBulletinClarifieEnum.Risque ? risque.Libelle : lignesBulletin.First().Libelle,
			                                        lignesBulletin.Sum(x => x.Base),
			                                        lignesBulletin.Sum(x => x.TauxSalarial),
			                                        lignesBulletin.Sum(x => x.PartSalariale),
			                                        lignesBulletin.Sum(x => x.TauxPatronal),
			                                        lignesBulletin.Sum(x => x.PartPatronale),
			                                        lignesBulletin.Count() > 1,
													typeLigne);
		}
	}
	
	/// <summary>
	/// A display row, immutable apart from IsGroup.
	/// </summary>
	public class WrapperLigneBulletinClarifie
	{
		public string Code { get; private set; }
		public string Libelle { get; private set; }
		public decimal Base { get; private set; }
		public decimal TauxSalarial { get; private set; }
		public decimal PartSalariale { get; private set; }
		public decimal TauxPatronal { get; private set; }
		public decimal PartPatronale { get; private set; }
		public TypeLigneBulletinClarifieEnum TypeLigne { get; private set; }
		public bool EstUneRegularisation { get; private set; }

		/// <summary>
		/// Serves as a scratch marker during grouping: set by the grouping constructor, or by
		/// GroupByAndAddToResult to mean "already merged".
		/// </summary>
		public bool IsGroup { get; set; }

		public WrapperLigneBulletinClarifie(string code, string libelle, decimal baseRubrique, decimal tauxSalarial, decimal partSalariale, decimal tauxPatronal, decimal partPatronale, TypeLigneBulletinClarifieEnum typeLigne)
		{
			Code = code;
			Libelle = libelle;
			Base = baseRubrique;
			TauxSalarial = tauxSalarial;
			PartSalariale = partSalariale;
			TauxPatronal = tauxPatronal;
			PartPatronale = partPatronale;
			TypeLigne = typeLigne;
		}

		/// <summary>
		/// Has the same parameter types as the next overload apart from the position of the bool; a
		/// bool placed before the type sets IsGroup, while a bool placed after it sets
		/// EstUneRegularisation.
		/// </summary>
		public WrapperLigneBulletinClarifie(string code, string libelle, decimal baseRubrique, decimal tauxSalarial, decimal partSalariale, decimal tauxPatronal, decimal partPatronale, bool isGroup, TypeLigneBulletinClarifieEnum typeLigne) : this(code, libelle, baseRubrique, tauxSalarial, partSalariale, tauxPatronal, partPatronale, typeLigne)
		{
			IsGroup = isGroup;
		}

		public WrapperLigneBulletinClarifie(string code, string libelle, decimal baseRubrique, decimal tauxSalarial, decimal partSalariale, decimal tauxPatronal, decimal partPatronale, TypeLigneBulletinClarifieEnum typeLigne, bool estUneRegularisation) : this(code, libelle, baseRubrique, tauxSalarial, partSalariale, tauxPatronal, partPatronale, typeLigne)
		{
			EstUneRegularisation = estUneRegularisation;
		}
	}
}
