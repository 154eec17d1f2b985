using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S49_G61_05
		: SxxGroupe
	{
		public S49_G61_05(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
		}

		protected override bool EstObligatoireConditionnel(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			if(message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
			{
				RubriqueGroupe s48g50 = rubrique.FindAncetre("S40.G01.00");
				// Without that ancestor the group is not required.
				if(s48g50 != null)
				{
					if(s48g50.FindValeurDonneeDescendant_AsString("S40.G20.00.018.002", message, rubriquesFiltrees, action) == "134")
						return true;
					if(s48g50.FindValeurDonneeDescendant_AsString("S40.G20.00.018.004", message, rubriquesFiltrees, action) == "134")
						return true;
				}
			}

			return false;
		}
	}
}
