/*
 * Attaches two controls that tie this item's code to rubrique.Dadsu.Periodicite. Codes "60" and
 * "70" are accepted only with Mensuelle or Trimestrielle, and codes "80" and "81" only with
 * Evenementielle. Any other value, including empty, passes both controls.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G05_05_001 : SxxDonnee
	{
		public S45_G05_05_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH12(this));
			Controles.Add(new CCH13(this));
		}

		[System.Serializable]
		class CCH12 : SxxControleDonnee
		{
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			/// <summary>
			/// Indice distinguishes this control from CCH13, which has Indice 3, on the same item.
			/// </summary>
			protected override int Indice { get { return 2; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (valeur == "60" || valeur == "70")
				{
					// Both conditions must hold to fail. So "60" with Mensuelle passes, while "60"
					// with Evenementielle raises the error.
					if (rubrique.Dadsu.Periodicite != PeriodiciteDADSU_Cahier.Mensuelle && rubrique.Dadsu.Periodicite != PeriodiciteDADSU_Cahier.Trimestrielle)
					{
						rubriqueErreur = this.CreateRubriqueErreur(rubrique);
						return false;
					}
				}
				return true;
			}
		}

		[System.Serializable]
		class CCH13 : SxxControleDonnee
		{
			internal CCH13(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle { get { return ControleGenerique.CCH; } }
			internal override int Gravite { get { return 1; } }
			protected override int Indice { get { return 3; } }

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (valeur == "80" || valeur == "81")
				{
					// Only one periodicity is allowed here, so "81" with Trimestrielle fails.
					if (rubrique.Dadsu.Periodicite != PeriodiciteDADSU_Cahier.Evenementielle)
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
