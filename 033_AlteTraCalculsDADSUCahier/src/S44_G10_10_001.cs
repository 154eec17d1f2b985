/*
 * Attaches one duplicate check to this item. A non-empty value fails when it appears in more than
 * one S44.G10.10 group under the same S40.G01.00 ancestor, matched on rubrique.Numero. An empty
 * value, or a missing ancestor, passes without a search.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G10_10_001 : SxxDonnee
	{
		public S44_G10_10_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		/// <summary>
		/// Controle : doublon sur le NIR.
		/// Il n'y a pas de doublon sur le NIR.
		/// </summary>
		[System.Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (!string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe nirGroupe = rubrique.FindAncetre("S40.G01.00");
					if (nirGroupe != null)
					{
						var groupes = nirGroupe.FindGroupesDescendantsContenantValeur("S44.G10.10", rubrique.Numero, valeur, message, InitRubriquesFiltrees(rubrique), action);
						// The search counts the group that owns this value, so a count of 1 is the
						// value alone. A count of 2 means another S44.G10.10 group repeats it.
						if (groupes.Count > 1)
						{
							rubriqueErreur = this.CreateRubriqueErreur(rubrique);
							return false;
						}
					}
				}
				return true;
			}
		}
	}
}
