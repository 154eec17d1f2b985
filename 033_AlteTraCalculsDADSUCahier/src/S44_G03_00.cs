/*
 * Group definition whose presence and obligation both depend on whether some descendant S44.G03.05
 * group holds a value in S44.G03.05.001. The private helper performs that single lookup, and both
 * overrides call it.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;


namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G03_00 : SxxGroupe
	{
		public S44_G03_00(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}

		private bool _estDansMessageEtObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return rubrique.ExistsGroupeDescendantContenantValeurPresente("S44.G03.05", "S44.G03.05.001", message, rubriquesFiltrees, action);
		}

		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			// Any action other than Controle or Envoi keeps the group in the message
			// unconditionally. For Controle and Envoi the group stays only when the helper finds a
			// filled S44.G03.05.001.
			return (action != SxxBase.Action.Controle && action != SxxBase.Action.Envoi) || _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}
	}
}
