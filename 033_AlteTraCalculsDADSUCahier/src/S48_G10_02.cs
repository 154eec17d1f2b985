using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
  #region S48.G10.02

	[Serializable]
  public class S48_G10_02 : SxxGroupe
  {
		public S48_G10_02(SxxGroupe parent, XmlElement element)
			: base(parent, element) { }

		/// <summary>
		/// Required only when the activity period's population code is 13, 40 or 43; with no
		/// activity period found, the group is not required.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
    {
			// NF V10
			// S48.G10.02 = 
			// - R10.65.01.093.001 = '13' Ouvrier BTP à statut
			// - R10.65.01.093.001 = '40' Ouvrier du bâtiment payé en heures, yc intérimaire des entreprises de travail temporaire
			// - R10.65.01.093.001 = '43' Intérimaire, hors BTP

			FSalariePeriodeActivite salariePeriodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);
			if (salariePeriodeActivite != null)
			{
				if ("13".Equals(salariePeriodeActivite.CodePopulation) || "40".Equals(salariePeriodeActivite.CodePopulation) || "43".Equals(salariePeriodeActivite.CodePopulation))
				{
					return true;
				}
			}

      return false;
    }
	}

  #endregion
}
