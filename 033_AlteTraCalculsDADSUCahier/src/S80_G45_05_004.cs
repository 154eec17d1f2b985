/*
 * Makes a data item both present in the message and mandatory exactly when the establishment found
 * for it has CodeNatureCotisationOrganismePrevoyance equal to "02". Both overrides delegate to one
 * private helper, so presence and obligation always agree. Without an establishment the item is
 * neither present nor mandatory.
 */
using System;
using System.Collections.Generic;

using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G45_05_004 : SxxDonnee
	{
		public S80_G45_05_004(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		private Boolean _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			FEtablissement etablissement = rubrique.Dadsu.FindEtablissement(rubrique);
			// The helper ignores the message, filtered list, action and split flag; only the
			// establishment code decides, and null or any other code gives false.
			return etablissement != null && etablissement.CodeNatureCotisationOrganismePrevoyance == "02";
		}

		protected override Boolean EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		protected override Boolean EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxAction action, Boolean pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}
	}
}
