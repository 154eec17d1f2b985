using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S42_G05_06 : SxxGroupe
	{
        #region Constructeurs

		public S42_G05_06(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
		}

		#endregion Constructeurs
        
        #region Fonctions

		/// <summary>
		/// Returns false when the ancestor is missing, when the first code differs from "053", or
		/// when the second code is rejected. The second code is read only after the first one
		/// matches.
		/// </summary>
		private bool _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			RubriqueGroupe S40G0100 = rubrique.FindAncetre("S40.G01.00");
			if (S40G0100 != null)
			{
				string S40G10__10002_002 = S40G0100.FindValeurDonneeDescendant_AsString("S40.G10.10.002.002", message, rubriquesFiltrees, action);
				if (S40G10__10002_002 == "053")
				{
					string S40G10__10002_004 = S40G0100.FindValeurDonneeDescendant_AsString("S40.G10.10.002.004", message, rubriquesFiltrees, action);
					if (S40_G10_10_002_004.EstPersonnelMedicauxHospitalier(S40G10__10002_004, rubrique.Dadsu.Version))
						return true;
				}
			}
			return false;
		}
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		#endregion Fonctions
	}
}
