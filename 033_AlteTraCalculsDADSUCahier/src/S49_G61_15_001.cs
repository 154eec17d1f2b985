using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S49_G61_15_001
		: SxxDonnee
	{
		public S49_G61_15_001(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH13(this));
			Controles.Add(new CCH14(this));
		}

		/// <summary>
		/// Returns false for other message types or when the ancestor S40.G01.00 is absent.
		/// </summary>
		protected override bool EstObligatoireConditionnel(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			if(message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
			{
				RubriqueGroupe s48g50 = rubrique.FindAncetre("S40.G01.00");
				if(s48g50 != null)
				{
					if(s48g50.FindValeurDonneeDescendant_AsString("S40.G20.00.018.002", message, rubriquesFiltrees, action) == "134")
						return true;
					if(s48g50.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, rubriquesFiltrees, action) == "134")
						return true;
				}
			}

			return false;
		}

		[Serializable()]
		private class CCH13
			: SxxControleDonnee
		{
			internal CCH13(
				SxxDonnee rubrique
			)
				: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 3;
				}
			}

			/// <summary>
			/// Counts the S49.G61.10 groups under the S49.G61.05 ancestor whose S49.G61.10.001 is
			/// "40" or "41", and fails when there are fewer than two. Example: one "40" and one
			/// "41" give 2 and pass; a single "40" gives 1 and fails. Without the ancestor, or for
			/// any value other than "01", the control passes.
			/// </summary>
			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				//on 'facultativise' la détention des type + nature 'montant activité' si type de cotisation a valeur '01'
				if(valeur == "01")
				{
					RubriqueGroupe s49G05 = rubrique.FindAncetre("S49.G61.05");
					if(s49G05 != null && s49G05.FindGroupesDescendantsContenantValeurs("S49.G61.10", "S49.G61.10.001", new string[]{"40", "41"}, message, InitRubriquesFiltrees(rubrique), action).Count < 2)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}

		[Serializable()]
		private class CCH14
			: SxxControleDonnee
		{
			internal CCH14(
				SxxDonnee rubrique
			)
				: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 4;
				}
			}

			/// <summary>
			/// Applies the same count as the previous control to value "02", using codes "42" and
			/// "43"; a count of 0 or 1 fails.
			/// </summary>
			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				//on 'facultativise' la détention des type + nature 'montant activité' si type de cotisation a valeur '02'
				if(valeur == "02")
				{
					RubriqueGroupe s49G05 = rubrique.FindAncetre("S49.G61.05");
					if(s49G05 != null && s49G05.FindGroupesDescendantsContenantValeurs("S49.G61.10", "S49.G61.10.001", new string[]{"42", "43"}, message, InitRubriquesFiltrees(rubrique), action).Count < 2)
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}
	}
}
