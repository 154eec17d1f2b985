using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S49_G61_10_001
		: SxxDonnee
	{
		public S49_G61_10_001(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
		}

		[Serializable()]
		private class CCH11
			: SxxControleDonnee
		{
			internal CCH11(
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
					return 1;
				}
			}

			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				if(valeur == "40" || valeur == "41")
				{
					//on applique le contrôle si NATURE != '134'
					RubriqueGroupe s49G00 = rubrique.FindAncetre("S40.G01.00");
					if(s49G00 != null && s49G00.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, InitRubriquesFiltrees(rubrique), action) != "134")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}

		[Serializable()]
		private class CCH12
			: SxxControleDonnee
		{
			internal CCH12(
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
					return 2;
				}
			}

			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				if(valeur == "42" || valeur == "43")
				{
					//on applique le contrôle si NATURE != '134'
					RubriqueGroupe s49G00 = rubrique.FindAncetre("S40.G01.00");
					if(s49G00 != null && s49G00.FindValeurDonneeDescendant_AsString("S40.G20.00.018.002", message, InitRubriquesFiltrees(rubrique), action) != "134")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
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
			/// Counts the groups under the ancestor that are numbered like this item's parent and
			/// hold this item's number with the same value. A count above one is taken as a
			/// duplicate. Example: two sibling groups both holding "40" give 2 and fail; a single
			/// one gives 1 and passes. Empty values are not checked.
			/// </summary>
			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				//on contrôle l'unicité de la valeur de la rubrique si elle est renseignée
				if(!string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe s48g50 = rubrique.FindAncetre("S40.G01.00");
					if(s48g50 != null && s48g50.FindGroupesDescendantsContenantValeur(rubrique.Parent.Numero, rubrique.Numero, valeur, message, InitRubriquesFiltrees(rubrique), action).Count > 1)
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
