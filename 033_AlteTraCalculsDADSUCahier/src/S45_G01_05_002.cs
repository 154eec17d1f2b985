/*
 * Adds one control that caps this numeric item by the code in the sister item S45.G01.05.001.002.
 * Code "03" caps at 60, "02" at 720 and "01" at 21960, and each cap is paired with a unit label
 * that is passed, with the cap and the code, into the error.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_05_002 : SxxDonnee
	{
		public S45_G01_05_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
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
				decimal quotite;
				// decimal.TryParse uses the current culture, so a value that does not parse under
				// it passes unchecked. An empty or unknown code also passes.
				if(decimal.TryParse(valeur, out quotite))
				{
					string natureQuotite = rubrique.FindValeurDonneeSoeur_AsString("S45.G01.05.001.002", message, InitRubriquesFiltrees(rubrique), action);
					if (!string.IsNullOrEmpty(natureQuotite))
					{
						string natureNomAffiche = "";
						decimal valeurMax = decimal.Zero;
						if (natureQuotite == "03")
						{
							valeurMax = 60;
							natureNomAffiche = "années";
						}
						else if (natureQuotite == "02")
						{
							valeurMax = 720;
							natureNomAffiche = "mois";
						}
						else if (natureQuotite == "01")
						{
							valeurMax = 21960;
							natureNomAffiche = "jours";
						}
						// The cap itself is rejected: with code "02", 719 passes and 720 fails.
						// valeurMax stays zero for any other code, which skips the test.
						if (valeurMax > decimal.Zero && quotite >= valeurMax)
						{
							rubriqueErreur = this.CreateRubriqueErreur(rubrique, this.CodeErreur, null, valeurMax, natureNomAffiche, natureQuotite);
							return false;
						}
					}
				}
				return true;
			}
		}
	}
}
