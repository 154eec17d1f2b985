using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	///<summary>
	///	Type
	///</summary>
	[Serializable]
	public class RubriqueGroupeNaturePaie : RubriqueGroupePaie, IRubriqueGroupeNature
	{
		#region Attributes

		/// <summary>
		/// Only a RubriqueDonneeRubriqueNature is kept; the setter turns any other type into null.
		/// </summary>
		private RubriqueDonneeRubriqueNature _rubriqueNature;

		private RubriqueDonneeRubriqueUnite _rubriqueUnite;

		private void InitRubriqueGroupeNaturePaie()
		{
			// Looked up by group number; GetLibelleMontant reads its labels without a null check.
			SxxRubriqueNature = Dadsu.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(Numero);
		}

		#endregion

		#region Constructors

		////<summary>
		////	Création d'un groupe modifiable en fonction d'un dadsu
		////</summary>
		public RubriqueGroupeNaturePaie(DADSUPaie_Old dadsu, IDADSU dadsuStockee, Guid? idObjetPaie,
			RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DateTime? debutPeriode, DateTime? finPeriode, string cle)
			: base(dadsu, dadsuStockee, idObjetPaie, parent, rubriqueCahierTechnique, debutPeriode, finPeriode, cle)
		{
			InitRubriqueGroupeNaturePaie();
		}

		public RubriqueGroupeNaturePaie(DADSUPaie dadsu, IDADSU dadsuStockee, Guid? idObjetPaie,
			RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DateTime? debutPeriode, DateTime? finPeriode, string cle,
			string codeRubriquePaie, string infosComplementaires)
			: base(dadsu, dadsuStockee, idObjetPaie, parent, rubriqueCahierTechnique, debutPeriode, finPeriode, cle, codeRubriquePaie,
				infosComplementaires)
		{
			InitRubriqueGroupeNaturePaie();
		}

		#endregion

		public SxxRubriqueNature SxxRubriqueNature { get; private set; }

		#region Implémentation de IRubriqueGroupeNature

		public override RubriqueDonnee RubriqueNature
		{
			get { return _rubriqueNature; }
			set { _rubriqueNature = value as RubriqueDonneeRubriqueNature; }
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
				// Checks RubriqueNature but uses CodeNature, which is null when the nature item
				// has no code yet.
				if (RubriqueNature == null)
				{
					return null;
				}
				var sxxTable = RubriqueNature.TableAssociee;
				return sxxTable.LibelleFromCode(CodeNature);
			}
		}

		public override RubriqueDonnee RubriqueUnite
		{
			get { return _rubriqueUnite; }
			set { _rubriqueUnite = value as RubriqueDonneeRubriqueUnite; }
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
				var sxxTable = _rubriqueUnite.TableAssociee;
				return sxxTable.LibelleFromCode(CodeUnite);
			}
		}

		public List<RubriqueDonnee> RubriquesMontant { get; } = new List<RubriqueDonnee>();

		/// <summary>
		/// Unit items are never counted as amounts, so Montant1 to Montant8 only index real
		/// amounts.
		/// </summary>
		public void AddRubriqueMontant(RubriqueDonnee rubrique)
		{
			if (rubrique is RubriqueDonneeRubriqueUnite)
			{
				return;
			}
			RubriquesMontant.Add(rubrique);
			// Kept sorted by item number after every add, so index 0 is always the lowest-numbered
			// amount whatever the insertion order.
			RubriquesMontant.Sort((item1, item2) => item1.Numero.CompareTo(item2.Numero));
		}

		////<summary>
		////	Retourne le nombre de montants sur le groupe
		////</summary>
		public int NbMontants
		{
			get { return RubriquesMontant.Count; }
		}

		////<summary>
		////	Retourne la rubrique correspondant au montant dont l'indice est précisé
		////</summary>
		////<returns>null si l'indice est inconnu</returns>
		////<param name="indice">0 : montant 1</param>
		public RubriqueDonnee GetRubriqueMontant(int indice)
		{
			// Only the upper bound is checked; a negative index reaches the list indexer.
			if (RubriquesMontant.Count <= indice)
			{
				return null;
			}
			return RubriquesMontant[indice];
		}

		private string GetRubriqueMontantValeur(int indice)
		{
			var rubriqueDonnee = GetRubriqueMontant(indice);
			if (rubriqueDonnee == null)
			{
				return null;
			}
			return rubriqueDonnee.Valeur;
		}

		/// <summary>
		/// Writing to an index with no amount is silently ignored.
		/// </summary>
		private void SetRubriqueMontantValeur(int indice, string value)
		{
			var rubriqueDonnee = GetRubriqueMontant(indice);
			if (rubriqueDonnee != null)
			{
				rubriqueDonnee.Valeur = value;
			}
		}

		////<summary>
		////	Valeur de la première rubrique montant
		////</summary>
		public string Montant1
		{
			get { return GetRubriqueMontantValeur(0); }
			set { SetRubriqueMontantValeur(0, value); }
		}

		////<summary>
		////	Valeur de la deuxième rubrique montant
		////</summary>
		public string Montant2
		{
			get { return GetRubriqueMontantValeur(1); }
			set { SetRubriqueMontantValeur(1, value); }
		}

		////<summary>
		////	Valeur de la troisième rubrique montant
		////</summary>
		public string Montant3
		{
			get { return GetRubriqueMontantValeur(2); }
			set { SetRubriqueMontantValeur(2, value); }
		}

		////<summary>
		////	Valeur de la quatrième rubrique montant
		////</summary>
		public string Montant4
		{
			get { return GetRubriqueMontantValeur(3); }
			set { SetRubriqueMontantValeur(3, value); }
		}

		////<summary>
		////	Valeur de la cinquième rubrique montant
		////</summary>
		public string Montant5
		{
			get { return GetRubriqueMontantValeur(4); }
			set { SetRubriqueMontantValeur(4, value); }
		}

		////<summary>
		////	Valeur de la sixième rubrique montant
		////</summary>
		public string Montant6
		{
			get { return GetRubriqueMontantValeur(5); }
			set { SetRubriqueMontantValeur(5, value); }
		}

		////<summary>
		////	Valeur de la septième rubrique montant
		////</summary>
		public string Montant7
		{
			get { return GetRubriqueMontantValeur(6); }
			set { SetRubriqueMontantValeur(6, value); }
		}

		////<summary>
		////	Valeur de la huitième rubrique montant
		////</summary>
		public string Montant8
		{
			get { return GetRubriqueMontantValeur(7); }
			set { SetRubriqueMontantValeur(7, value); }
		}

		////<summary>
		////	Retourne le toolTip du montant dont l'indice est donné
		////</summary>
		////<param name="indice">0 : montant 1</param>
		public string GetToolTipMontant(int indice)
		{
			var rubriqueDonnee = GetRubriqueMontant(indice);
			if (rubriqueDonnee != null)
			{
				return rubriqueDonnee.Nom;
			}
			return null;
		}

		////<summary>
		////	Retourne la nature du montant dont l'indice est donné
		////</summary>
		////<param name="indice">0 : montant 1</param>
		public TypeNature GetNatureMontant(int indice)
		{
			var rubriqueDonnee = GetRubriqueMontant(indice);
			if (rubriqueDonnee != null)
			{
				return rubriqueDonnee.Nature;
			}
			return TypeNature.Inconnu;
		}

		////<summary>
		////	Retourne le libellé du montant dont l'indice est precisé
		////</summary>
		////<param name="indice">0 : montant 1</param>
		public string GetLibelleMontant(int indice)
		{
			var rubriqueDonnee = GetRubriqueMontant(indice);
			if (rubriqueDonnee != null && SxxRubriqueNature.LibellesRubriqueValeur.TryGetValue(rubriqueDonnee.Numero, out var libelle))
			{
				return libelle;
			}
			// Fallback label when the table has none: a single amount is just "Montant", otherwise
			// the 0-based index is used, so the second amount reads "Valeur 1".
			if (NbMontants == 1)
			{
				return "Montant";
			}
			return String.Format("Valeur {0}", indice);
		}

		////<summary>
		////	Libellé du montant 1
		////</summary>
		public string LibelleMontant1
		{
			get { return GetLibelleMontant(0); }
		}

		////<summary>
		////	Libellé du montant 2
		////</summary>
		public string LibelleMontant2
		{
			get { return GetLibelleMontant(1); }
		}

		////<summary>
		////	Libellé du montant 3
		////</summary>
		public string LibelleMontant3
		{
			get { return GetLibelleMontant(2); }
		}

		////<summary>
		////	Libellé du montant 4
		////</summary>
		public string LibelleMontant4
		{
			get { return GetLibelleMontant(3); }
		}

		////<summary>
		////	Libellé du montant 5
		////</summary>
		public string LibelleMontant5
		{
			get { return GetLibelleMontant(4); }
		}

		////<summary>
		////	Libellé du montant 6
		////</summary>
		public string LibelleMontant6
		{
			get { return GetLibelleMontant(5); }
		}

		////<summary>
		////	Libellé du montant 7
		////</summary>
		public string LibelleMontant7
		{
			get { return GetLibelleMontant(6); }
		}

		////<summary>
		////	Libellé du montant 8
		////</summary>
		public string LibelleMontant8
		{
			get { return GetLibelleMontant(7); }
		}

		////<summary>
		////	Permet de savoir si le groupe doit être stocké lors du stockage
		////	du DADSU. Utilisé lorsqu'il y a des groupes multiples enfants :
		////	les groupes vides ne seront pas stockés.
		////</summary>
		public bool AStocker
		{
			get
			{
				// Only multiple groups can be dropped; a single group is always stored.
				if (EstMultiple)
				{
					foreach (RubriqueDonneePaie rubriqueDonnee in RubriquesMontant)
					{
						// For summed items a zero or unparsable amount counts as empty, so a group
						// holding only "0" is not stored.
						if (rubriqueDonnee.EstSomme)
						{
							var montant = rubriqueDonnee.StringToDecimal(rubriqueDonnee.GetValeurPourSauvegarde());
							if (montant.HasValue && montant.Value != 0)
							{
								return true;
							}
						}
						else if (!String.IsNullOrEmpty(rubriqueDonnee.GetValeurPourSauvegarde()))
						{
							return true;
						}
						// An item that had a value when loaded keeps the group, so clearing it is
						// still saved.
						if (!String.IsNullOrEmpty(rubriqueDonnee.ValeurInitialeLue))
						{
							return true;
						}
					}
					// Side effect of reading the property: an empty group is recorded as deleted
					// each time AStocker returns false.
					StockeGroupesSupprimes(this, Dadsu);
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Goes through AStocker, so it also records the group as deleted when empty.
		/// </summary>
		public bool ForceUnLoad()
		{
			return !AStocker;
		}

		#endregion
	}
}
