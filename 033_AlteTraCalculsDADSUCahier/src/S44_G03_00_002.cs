using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G03_00_002 : SxxDonnee
	{
		public S44_G03_00_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			FSalariePeriodeActivite salarie = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
			if ((salarie != null) && (salarie.CodePopulation == "10"))
			{
				RubriqueGroupe groupeParent = salarie.Groupe;
				// Every test must pass to return true. A missing period, a null group or any
				// differing value falls through to false, which leaves the item optional.
				if ((groupeParent != null) && (groupeParent.FindValeurDonneeDescendant_AsString("S40.G10.05.013.004", message, rubriquesFiltrees, action) == "08") && (groupeParent.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, rubriquesFiltrees, action) == "300") && (rubrique.FindValeurDonneeSoeur_AsString("S44.G03.00.001", message, rubriquesFiltrees, action) == "01"))
				{
					return true;
				}
			}

			return false;
		}
	}
}
