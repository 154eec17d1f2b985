/*
 * Declares rubrique S21.G00.11.017, whose mandatory rule depends on the contracts found under its
 * S21.G00.11 group.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_11_017 : SxxDonnee
	{
		public S21_G00_11_017(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

        /// <summary>
        /// Shares its rule with S21.G00.11.012: mandatory exactly when a contract under the parent
        /// has S21.G00.40.029 equal to "03" or "04".
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
            return S21_G00_11_Helper.ContratAssusranceChomageExiste(rubrique.Parent, message, rubriquesFiltrees, action);
        }
	}
}
