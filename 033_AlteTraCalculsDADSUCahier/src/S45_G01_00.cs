/*
 * Group whose obligation depends on some descendant S45.G05.00 group holding a value in
 * S45.G05.00.005. Its presence uses the same test, but only for the Controle and Envoi actions.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;


namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_00 : SxxGroupe
	{
		public S45_G01_00(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}

		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			// For any action other than Controle or Envoi, the group stays in the message whether
			// or not an S45.G05.00.005 value exists.
			return (action != SxxBase.Action.Controle && action != SxxBase.Action.Envoi) || rubrique.ExistsGroupeDescendantContenantValeurPresente("S45.G05.00", "S45.G05.00.005", message, rubriquesFiltrees, action);
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return rubrique.ExistsGroupeDescendantContenantValeurPresente("S45.G05.00", "S45.G05.00.005", message, rubriquesFiltrees, action);
		}
	}
}
