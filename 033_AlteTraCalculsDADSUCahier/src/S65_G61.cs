using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	#region S65.G61.05

	[Serializable]
  public class S65_G61_05 : SxxGroupe
  {
		public S65_G61_05(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }

		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			// Condition de présence du S65.G61.05 dans le S65
			// Si sur cet etablissement, on trouve au moins 1 nature '061' ou '062' 
			// dans les periode de versement existante d'une nature 43.
			// et Bordereau de régularisation dans un flux de DSN
			// Alors on ajoute le bloc S65.G61 dans le flux
			RubriqueGroupe rGrpS30_G01_00 = rubrique.FindAncetre("S30.G01.00");
			if (rGrpS30_G01_00 != null)
			{
				List<RubriqueGroupe> lG10s = rGrpS30_G01_00.FindGroupesDescendantsContenantValeurs(
					"S40.G01.00", "S40.G10.10.002.002", new string[] { "061", "062" }, message, rubriquesFiltrees, action);
				foreach (RubriqueGroupe rGrpS40_G10_10 in lG10s)
				{
					string nature005 = rGrpS40_G10_10.FindValeurDonneeDescendant_AsString("S40.G10.00.005", message, rubriquesFiltrees, action);
					if ("43".Equals(nature005))
					{
						string versement011 = rGrpS40_G10_10.FindValeurDonneeDescendant_AsString("S40.G10.10.012.001", message, rubriquesFiltrees, action);
						// One matching period is enough; later periods are not examined.
						if ("01".Equals(versement011))
							return true;
					}
				}
			}
			return false;
    }
  }

	#endregion

	#region S65.G61.05.001
	[Serializable]
  public class S65_G61_05_001 : SxxDonnee
  {
		public S65_G61_05_001(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}
	#endregion
	#region S65.G61.05.002
	[Serializable]
  public class S65_G61_05_002 : SxxDonnee
  {
		public S65_G61_05_002(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}
	#endregion
	#region S65.G61.05.003
	[Serializable]
  public class S65_G61_05_003 : SxxDonnee
  {
		public S65_G61_05_003(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }
	}
	#endregion

}
