/*
 * Attaches two controls to this item, each scanning the S45.G01.05 groups under the S45.G01.00
 * ancestor. The first requires some group there to hold "01" in this same item whenever this item
 * holds a non-empty value other than "01". The second rejects a non-empty value repeated in more
 * than one of those groups.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_05_001_001 : SxxDonnee
	{
		public S45_G01_05_001_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
			Controles.Add(new CCH12(this));
		}

		[System.Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 1; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// An empty value, or "01" itself, passes at once. For example, "02" needs another
				// group that holds "01".
				if (!string.IsNullOrEmpty(valeur) && valeur!="01")
				{
					RubriqueGroupe nirGroupe = rubrique.FindAncetre("S45.G01.00");
					// The search key is rubrique.Numero, so only this same item is compared across
					// the groups.
					if (!nirGroupe.ExistsGroupeDescendantContenantValeur("S45.G01.05", rubrique.Numero, "01", message, InitRubriquesFiltrees(rubrique), action))
					{
						rubriqueErreur = this.CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}

		[System.Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 2; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if(!string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe nirGroupe = rubrique.FindAncetre("S45.G01.00");
					var groupes = nirGroupe.FindGroupesDescendantsContenantValeur("S45.G01.05", rubrique.Numero, valeur, message, InitRubriquesFiltrees(rubrique), action);
					// The group holding this value is counted too, so a single match is fine and
					// two or more mean a duplicate.
					if (groupes.Count > 1)
					{
						rubriqueErreur = this.CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}
	}
}
