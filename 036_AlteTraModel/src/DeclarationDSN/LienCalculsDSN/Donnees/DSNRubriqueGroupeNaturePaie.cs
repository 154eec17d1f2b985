/*
 * Models a payroll group made of one nature item, one unit item and a sorted list of amount items,
 * and exposes the amounts as up to eight indexed slots with labels for display. The nature and
 * unit setters keep only DSN-specific item types. Labels come from each item's associated table,
 * or from the nature definition that the constructor finds by group number. AStocker decides
 * whether a multiple group has anything worth saving, and ForceUnLoad returns its negation.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	[Serializable]
	public class DSNRubriqueGroupeNaturePaie : DSNRubriqueGroupePaie, IRubriqueGroupeNature
	{
		/// <summary>
		/// Set through RubriqueNature; any value that is not a DSNRubriqueDonneeRubriqueNature is
		/// stored as null by the `as` cast.
		/// </summary>
		private DSNRubriqueDonneeRubriqueNature _rubriqueNature;

		private DSNRubriqueDonneeRubriqueUnite _rubriqueUnite;

		public List<RubriqueDonnee> RubriquesMontant
		{
			get;
		} = new List<RubriqueDonnee>();


		public DSNRubriqueGroupeNaturePaie(DSNPaie dsn, IDSNAncetre dsnStockee, Guid? idObjetPaie, RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DateTime? debutPeriode, DateTime? finPeriode, ClesNatureUniteComplementaire cles, string codeRubriquePaie, int ordre)
			: base(dsn, dsnStockee, idObjetPaie, parent, rubriqueCahierTechnique, debutPeriode, finPeriode, cles, codeRubriquePaie, ordre)
		{
			// Resolved once from this group's number; GetLibelleMontant reads its
			// LibellesRubriqueValeur to name the amount slots.
			SxxRubriqueNature = DsnPaie.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(base.Numero);
		}

		public SxxRubriqueNature SxxRubriqueNature { get; }

		public override RubriqueDonnee RubriqueNature
		{
			get
			{
				return _rubriqueNature;
			}
			set
			{
				// Assigning another RubriqueDonnee subtype leaves the property null rather than
				// throwing, so CodeNature and LibelleNature then return null.
				_rubriqueNature = value as DSNRubriqueDonneeRubriqueNature;
			}
		}

		public override string CodeNature
		{
			get
			{
				if (_rubriqueNature == null)
				{
					return null;
				}
				return _rubriqueNature.CodeNature;
			}
		}

		public string LibelleNature
		{
			get
			{
				if (RubriqueNature == null)
				{
					return null;
				}
				SxxTable tableAssociee = RubriqueNature.TableAssociee;
				// Turns the nature code into its label through the table attached to the nature
				// item.
				return tableAssociee.LibelleFromCode(CodeNature);
			}
		}

		public override RubriqueDonnee RubriqueUnite
		{
			get
			{
				return _rubriqueUnite;
			}
			set
			{
				_rubriqueUnite = value as DSNRubriqueDonneeRubriqueUnite;
			}
		}

		public override string CodeUnite
		{
			get
			{
				if (_rubriqueUnite == null)
				{
					return null;
				}
				return _rubriqueUnite.CodeUnite;
			}
		}

		public string LibelleUnite
		{
			get
			{
				if (_rubriqueUnite == null)
				{
					return null;
				}
				SxxTable tableAssociee = _rubriqueUnite.TableAssociee;
				return tableAssociee.LibelleFromCode(CodeUnite);
			}
		}

		public void AddRubriqueMontant(RubriqueDonnee rubrique)
		{
			// Unit items are skipped here, so they never take up an amount slot.
			if (rubrique is DSNRubriqueDonneeRubriqueUnite)
			{
				return;
			}
			RubriquesMontant.Add(rubrique);
			// The list is re-sorted after each insert, so slot 0 always holds the lowest Numero.
			// For example, adding items numbered 5 and then 3 makes Montant1 read item 3.
			RubriquesMontant.Sort((RubriqueDonnee item1, RubriqueDonnee item2) => item1.Numero.CompareTo(item2.Numero));
		}

		public int NbMontants => RubriquesMontant.Count;

		public RubriqueDonnee GetRubriqueMontant(int indice)
		{
			// An index at or past the count gives null, so callers see an empty slot instead of an
			// exception.
			if (RubriquesMontant.Count <= indice)
			{
				return null;
			}
			return RubriquesMontant[indice];
		}

		private string _getRubriqueMontantValeur(int indice)
		{
			RubriqueDonnee rubriqueMontant = GetRubriqueMontant(indice);
			if (rubriqueMontant == null)
			{
				return null;
			}
			return rubriqueMontant.Valeur;
		}

		private void _setRubriqueMontantValeur(int indice, string value)
		{
			RubriqueDonnee rubriqueMontant = GetRubriqueMontant(indice);
			if (rubriqueMontant != null)
			{
				rubriqueMontant.Valeur = value;
			}
		}

		/// <summary>
		/// Montant1 to Montant8 map fixed slots 0 to 7 onto the sorted list. A slot with no item
		/// reads as null, and a write to it is dropped.
		/// </summary>
		public string Montant1
		{
			get
			{
				return _getRubriqueMontantValeur(0);
			}
			set
			{
				_setRubriqueMontantValeur(0, value);
			}
		}

		public string Montant2
		{
			get
			{
				return _getRubriqueMontantValeur(1);
			}
			set
			{
				_setRubriqueMontantValeur(1, value);
			}
		}

		public string Montant3
		{
			get
			{
				return _getRubriqueMontantValeur(2);
			}
			set
			{
				_setRubriqueMontantValeur(2, value);
			}
		}

		public string Montant4
		{
			get
			{
				return _getRubriqueMontantValeur(3);
			}
			set
			{
				_setRubriqueMontantValeur(3, value);
			}
		}

		public string Montant5
		{
			get
			{
				return _getRubriqueMontantValeur(4);
			}
			set
			{
				_setRubriqueMontantValeur(4, value);
			}
		}

		public string Montant6
		{
			get
			{
				return _getRubriqueMontantValeur(5);
			}
			set
			{
				_setRubriqueMontantValeur(5, value);
			}
		}

		public string Montant7
		{
			get
			{
				return _getRubriqueMontantValeur(6);
			}
			set
			{
				_setRubriqueMontantValeur(6, value);
			}
		}

		public string Montant8
		{
			get
			{
				return _getRubriqueMontantValeur(7);
			}
			set
			{
				_setRubriqueMontantValeur(7, value);
			}
		}

		public string GetToolTipMontant(int indice)
		{
			RubriqueDonnee rubriqueMontant = GetRubriqueMontant(indice);
			if (rubriqueMontant != null)
			{
				return rubriqueMontant.Nom;
			}
			return null;
		}

		public TypeNature GetNatureMontant(int indice)
		{
			RubriqueDonnee rubriqueMontant = GetRubriqueMontant(indice);
			if (rubriqueMontant != null)
			{
				return rubriqueMontant.Nature;
			}
			// When no item exists at that index, the enum's default value is returned.
			return default(TypeNature);
		}

		public string GetLibelleMontant(int indice)
		{
			RubriqueDonnee rubriqueMontant = GetRubriqueMontant(indice);
			// A label defined for the item's number in the nature definition wins. Otherwise the
			// fallback is "Montant" when there is a single amount, or else "Valeur" followed by
			// the zero-based index, so index 2 gives "Valeur 2".
			if (rubriqueMontant != null && SxxRubriqueNature.LibellesRubriqueValeur.TryGetValue(rubriqueMontant.Numero, out string value))
			{
				return value;
			}
			if (NbMontants == 1)
			{
				return "Montant";
			}
			return $"Valeur {indice}";
		}

		public string LibelleMontant1 => GetLibelleMontant(0);

		public string LibelleMontant2 => GetLibelleMontant(1);

		public string LibelleMontant3 => GetLibelleMontant(2);

		public string LibelleMontant4 => GetLibelleMontant(3);

		public string LibelleMontant5 => GetLibelleMontant(4);

		public string LibelleMontant6 => GetLibelleMontant(5);

		public string LibelleMontant7 => GetLibelleMontant(6);

		public string LibelleMontant8 => GetLibelleMontant(7);

		public bool AStocker
		{
			get
			{
				// A non-multiple group is always stored.
				if (base.EstMultiple)
				{
					foreach (DSNRubriqueDonneePaie rubriqueMontant in RubriquesMontant)
					{
						// A summed item keeps the group only if its saved value converts to a
						// non-zero decimal; zero or a null conversion does not count.
						if (rubriqueMontant.EstSomme)
						{
							decimal? num = rubriqueMontant.StringToDecimal(rubriqueMontant.GetValeurPourSauvegarde());
							if (num.HasValue && num != 0)
							{
								return true;
							}
						}
						else if (!string.IsNullOrEmpty(rubriqueMontant.GetValeurPourSauvegarde()))
						{
							return true;
						}
						// An item that was loaded with a value still keeps the group even if that
						// value has since been emptied.
						if (!string.IsNullOrEmpty(rubriqueMontant.ValeurInitialeLue))
						{
							return true;
						}
					}
					// When nothing is kept, the group is passed to StockeGroupesSupprimes before
					// returning false, so every read of AStocker can have this side effect.
					RubriqueBase.StockeGroupesSupprimes(this, DsnPaie);
					return false;
				}
				return true;
			}
		}
        
		/// <summary>
		/// True exactly when AStocker is false, and calling it triggers the same side effect.
		/// </summary>
		public bool ForceUnLoad() => !AStocker;
	}
}
