/*
 * Holds a value of group S40.G10.25 with no controls. It is mandatory only when an activity period
 * is found for the rubrique and EstFonctionnaire returns true for it.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_25_002_002 : SxxDonnee
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_25_002_002(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			// aucun controle
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

			// The null check comes first, so EstFonctionnaire is never called on a missing period.
			return periodeActivite != null && periodeActivite.EstFonctionnaire(message, rubriquesFiltrees, action);
		}
	}
}
