/*
 * Adds one control to this item. A non-empty value is rejected when the FSalariePeriodeActivite
 * record found for the item has MotifFin "098". An empty value, no record, or another MotifFin
 * passes.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G40_05_001 : SxxDonnee
	{
		public S44_G40_05_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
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
				if (!string.IsNullOrEmpty(valeur))
				{
					FSalariePeriodeActivite pa = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
					// The null check lets an item with no matching period through instead of
					// failing it.
					if (pa != null && pa.MotifFin == "098")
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
